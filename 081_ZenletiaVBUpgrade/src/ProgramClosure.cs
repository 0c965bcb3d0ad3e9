using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade {
	/// <summary>
	/// Serializable closure whose behaviour is chosen entirely by closureid. The env inherited from
	/// ClosureAtom supplies every variable the bodies look up, so a closure built inside one body
	/// sees the bindings that body adjoined or defined.
	/// </summary>
	[Serializable]
	public class ProgramClosure : ClosureAtom {
		/// <summary>
		/// Selects the body in apply: 0 project migration, 1 guarded renaming load for one project,
		/// 2 and 3 its try body and catch handler, 4 and 5 the typer try body and handler, 6
		/// upgrade-support classification, 7 class building, 8 class conversion, 9 stub saving, 10
		/// program file saving.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; every apply or call receives globals again, which is
		/// why getcopy can pass null here.
		/// </summary>
		public ProgramClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Returns the body's result for a matching argument list. Each Match method returns a
		/// frame or KStream.theEmptyStream, and the head of the first frame is adjoined to env
		/// before the body runs. When exp is CallXOperator, cases 7, 8 and 10 instead flatmap every
		/// matched frame through call labels 9, 10 and 11, so each alternative binding yields its
		/// own result.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable resultexpression = null;
			// Only the empty-stream sentinel counts as no match; this is checked once after the
			// switch to choose the fallback.
			Flowable hasjoinresults = null;
			// Holds the single globals value that call later reads back as state[0].
			object[] clargs;
			switch (this.closureid)
			{
				// Closures 9, 4 and 2 take no arguments: an empty list matches with an empty
				// frame, and any argument at all makes the match fail.
				case 9:
					if (!(args != Compound.nil))
					{
						Frame addjoinresult = PairFrame.nil;
						// Adjoining the head of the empty frame follows the same pattern as the
						// matched cases, giving the body a fresh scope over the captured env.
						resultexpression = SaveStubsAndDeclarations((env.adjoin((Frame)addjoinresult.getHead())), globals);
						hasjoinresults = addjoinresult;
					}
					else
					{
						// A non-empty argument list counts as a mismatch and leads to the fallback
						// after the switch.
						hasjoinresults = KStream.theEmptyStream;
					}
					break;
				// Converted class: one Bag argument with three parts; the body builds the class
				// form and evaluates it into C# code.
				case 8:
					hasjoinresults = MatchConvertedClass(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						// Outside CallXOperator only the first frame is used; the flatmap branch
						// runs the body for every frame through call label 10.
						if (exp != KnownSymbols.CallXOperator)
						{
							resultexpression = ConvertClass((env.adjoin((Frame)hasjoinresults.getHead())), globals);
						}
						else
						{
							clargs = new object[1];
							clargs[0] = globals;
							resultexpression = hasjoinresults.flatmap(new GenericInternalFunction(this, 10, clargs));
						}
					}
					break;
				// Same matching as case 8, but the body only builds the class form without
				// evaluating it; label 9 reruns BuildClass per frame.
				case 7:
					hasjoinresults = MatchClass(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
						{
							resultexpression = BuildClass((env.adjoin((Frame)hasjoinresults.getHead())), globals);
						}
						else
						{
							clargs = new object[1];
							clargs[0] = globals;
							resultexpression = hasjoinresults.flatmap(new GenericInternalFunction(this, 9, clargs));
						}
					}
					break;
				// One argument of any shape; which list it joins is decided inside the body, not
				// by the match.
				case 6:
					hasjoinresults = MatchUpgradeSupportElement(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						resultexpression = ClassifyUpgradeSupportElementBody(env.adjoin((Frame)hasjoinresults.getHead()), globals);
					}
					break;
				// Catch handler for the typer, expecting exactly the exception message and the
				// stack trace.
				case 5:
					hasjoinresults = MatchTypingErrorArgs(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						resultexpression = HandleTypingErrorBody((env.adjoin((Frame)hasjoinresults.getHead())), globals);
					}
					break;
				// Typer try body, invoked with no arguments by TryCatch from MigrateProject.
				case 4:
					if (!(args != Compound.nil))
					{
						Frame addjoinresult = PairFrame.nil;
						resultexpression = RunTyper((env.adjoin((Frame)addjoinresult.getHead())), globals);
						hasjoinresults = addjoinresult;
					}
					else
					{
						hasjoinresults = KStream.theEmptyStream;
					}
					break;
				// Catch handler paired with closure 2; it has the same two-argument shape as case
				// 5.
				case 3:
					hasjoinresults = MatchLoadRenamingsErrorArgs(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						resultexpression = LogLoadRenamingsError((env.adjoin((Frame)hasjoinresults.getHead())), globals);
					}
					break;
				// Try body that loads renamings for the Prj bound in the environment closure 1
				// built it over.
				case 2:
					if (!(args != Compound.nil))
					{
						Frame addjoinresult = PairFrame.nil;
						resultexpression = LoadRenamings((env.adjoin((Frame)addjoinresult.getHead())), globals);
						hasjoinresults = addjoinresult;
					}
					else
					{
						hasjoinresults = KStream.theEmptyStream;
					}
					break;
				// One argument, the project, is bound as Prj before the guarded load runs.
				case 1:
					hasjoinresults = MatchLoadRenamingsArgs(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						resultexpression = LoadRenamingsSafely((env.adjoin((Frame)hasjoinresults.getHead())), globals);
					}
					break;
				// Program file save: five required arguments plus an optional sixth; label 11
				// reruns SaveProgramFile per frame.
				case 10:
					hasjoinresults = MatchSaveFileArgs(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						if (exp != KnownSymbols.CallXOperator)
						{
							resultexpression = SaveProgramFile((env.adjoin((Frame)hasjoinresults.getHead())), globals);
						}
						else
						{
							clargs = new object[1];
							clargs[0] = globals;
							resultexpression = hasjoinresults.flatmap(new GenericInternalFunction(this, 11, clargs));
						}
					}
					break;
				// Entry point: exactly 22 positional arguments are required.
				case 0:
					hasjoinresults = MatchProjectArgs(args, env, globals);
					if (hasjoinresults != KStream.theEmptyStream)
					{
						resultexpression = MigrateProject((env.adjoin((Frame)hasjoinresults.getHead())), globals);
					}
					break;
				default:
					break;
			}
			// Fallback when nothing matched: under CallXOperator the empty stream means no
			// solutions, a bare symbol is returned unchanged, and any other expression is rejected
			// with OutOfTheLanguageException.
			if (hasjoinresults == KStream.theEmptyStream)
			{
				if (exp == KnownSymbols.CallXOperator)
				{
					resultexpression = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					resultexpression = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return resultexpression;
		}
		/// <summary>
		/// Rebinds the same body to another environment; closureid carries over, and globals is not
		/// needed by the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ProgramClosure(this.closureid, env, null);
		}
		/// <summary>
		/// Continuation entry for GenericInternalFunction. Labels 9 to 11 receive a matched frame
		/// as arg, adjoin its head and run the body with state[0] as globals. Labels 0 to 8 receive
		/// an already evaluated condition value with state holding env and globals, and implement
		/// the or-chains used by MigrateProject, RunTyper and UpgradeProject.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable resultexpression = null;
			switch (label)
			{
				case 11:
					// InternalFunction.addjoinresult is a static field; it is written and passed
					// straight on, so the body gets the environment extended with this frame.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					resultexpression = SaveProgramFile(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 10:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					resultexpression = ConvertClass(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					resultexpression = BuildClass(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					// Labels 8 and 7 test LocalTypingMode or GenerateAsp; labels 6 and 5, 4 to 2,
					// and 1 and 0 form the other chains, each started by an Or method and closed
					// by an EndOr method.
					resultexpression = OrGenerateAsp(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 7:
					resultexpression = EndOrGenerateAsp(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 6:
					resultexpression = OrTypingAssessment(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 5:
					resultexpression = EndOrTypingAssessment(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 4:
					resultexpression = OrLocalTypingOrAssessment(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 3:
					resultexpression = OrTypingAssessmentAfterLocal(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 2:
					resultexpression = EndOrTypingAssessmentAfterLocal(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 1:
					resultexpression = OrLocalTypingMode(arg, (Environment)state[0], (Globals)state[1]);
					break;
				case 0:
					resultexpression = EndOrLocalTypingMode(arg, (Environment)state[0], (Globals)state[1]);
					break;
			}
			return resultexpression;
		}
		/// <summary>
		/// Binds arguments by position to TargetPath, IsNotEmptyPredicate, FileName, Unit and
		/// IsASolutionFilePredicate; fewer than five arguments give the empty stream at the first
		/// missing one. Whatever remains goes to MatchOptionalAppendProjectName, so only calls with
		/// five or six arguments can match.
		/// </summary>
		public Flowable MatchSaveFileArgs(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.TargetPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.IsNotEmptyPredicate,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.FileName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.Unit,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if(exp != Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.IsASolutionFilePredicate,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// exp now holds the arguments after the fifth; the optional part decides whether that
			// rest is acceptable.
			return MatchOptionalAppendProjectName(exp,cframe,env,globals);
		}

		/// <summary>
		/// Example: with no sixth argument HasAppendProjectName becomes FALSE. With a sixth value
		/// x, AppendProjectName is bound to x and HasAppendProjectName to TRUE, provided nothing
		/// follows x. The FALSE alternative built in that case wraps the non-empty rest, so
		/// BindHasAppendProjectName rejects it; seven or more arguments therefore yield no frame.
		/// </summary>
		public Flowable MatchOptionalAppendProjectName(Compound exp, Frame cframe, Environment env, Globals globals){
			if(Compound.nil == exp){
				return BindHasAppendProjectName(new Compound(Globals.FALSE,exp),cframe,env,globals);
			} else {
				Flowable response  = BindAppendProjectName(exp.car,cframe,env,globals);
				if(response != KStream.theEmptyStream){
					// interleave merges the two result streams; with six arguments only the TRUE
					// branch contributes a frame, the FALSE branch is the empty stream.
					return BindHasAppendProjectName(new Compound(Globals.TRUE,exp.cdr),(Frame)response,env,globals).interleave((Forzable)BindHasAppendProjectName(new Compound(Globals.FALSE,exp),cframe,env,globals));
				} else {
					return BindHasAppendProjectName(new Compound(Globals.FALSE,exp),cframe,env,globals);
				}
			}
		}

		/// <summary>
		/// Returns the extended frame itself, which callers treat as a one-frame result.
		/// </summary>
		public Flowable BindAppendProjectName(Sexp exp, Frame cframe, Environment env, Globals globals){
			cframe = cframe.addBinding(new Binding(KnownSymbols.AppendProjectName,(Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Takes a list of the flag followed by the leftover arguments and binds the flag only when
		/// nothing is left over, which is how extra trailing arguments are refused.
		/// </summary>
		public Flowable BindHasAppendProjectName(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp != Compound.nil && exp.cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.HasAppendProjectName,(Flowable)((Compound)exp).car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For a non-solution file TargetDir is PathDevice, DriveSeparatorText, TargetPath,
		/// BackslashText, OutDirectoryNameGlobal, BackslashText and OutDirectoryNameGlobal again,
		/// joined by StringAppend; for a solution file it is TargetPath unchanged. RealFileName
		/// keeps FileName for solution files or when a sixth argument was given as FALSE; otherwise
		/// it is the ProjectNameKey project option, UnderscoreText and FileName joined. Both are
		/// defined in env, where WritePvFile reads them.
		/// </summary>
		public Flowable SaveProgramFile(Environment env, Globals globals){
			((Sexp)env.defineVariable(KnownSymbols.TargetDir,((object)env.lookupVariable(KnownSymbols.IsASolutionFilePredicate).getHead() == Globals.FALSE) ? env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.PathDevice).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons((Flowable)Compound.nil)))))))), (Flowable)null, globals) : env.lookupVariable(KnownSymbols.TargetPath))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.RealFileName,((object)env.lookupVariable(KnownSymbols.IsASolutionFilePredicate).getHead() != Globals.FALSE || ((object)env.lookupVariable(KnownSymbols.HasAppendProjectName).getHead() != Globals.FALSE && (object)env.lookupVariable(KnownSymbols.AppendProjectName).getHead() == Globals.FALSE)) ? env.lookupVariable(KnownSymbols.FileName) : env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.ProjectNameKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.UnderscoreText).crossCons(env.lookupVariable(KnownSymbols.FileName).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals))).forceAllSolutions();
			// The Pv file is written only when IsNotEmptyPredicate is not FALSE and the
			// AnalyzeVbaKey option does not equal UpperTrueText; otherwise TRUE is returned and
			// nothing is written.
			return ((object)env.lookupVariable(KnownSymbols.IsNotEmptyPredicate).getHead() != Globals.FALSE && (object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.AnalyzeVbaKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.UpperTrueText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE) ? WritePvFile(env,globals) : Globals.TRUE;
		}

		/// <summary>
		/// Defines PvFileName from TargetDir, BackslashText, RealFileName and PvExtension, so
		/// SaveProgramFile must have defined both variables before this runs.
		/// </summary>
		public Flowable WritePvFile(Environment env, Globals globals){
			((Sexp)env.defineVariable(KnownSymbols.PvFileName,env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.TargetDir).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.RealFileName).crossCons(((Sexp)MigrationConstants.PvExtension).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals))).forceAllSolutions();
			// SaveFile writes the bound Unit to the new path before PrepareFile processes that
			// same file.
			env.lookupVariable(KnownSymbols.SaveFile).apply((env.lookupVariable(KnownSymbols.PvFileName).crossCons(env.lookupVariable(KnownSymbols.Unit).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// PrepareFile reads PvFileName from env, so it has to follow both the define and the
			// save above.
			PrepareFile(env,globals).forceAllSolutions();
			// Appends one line to PlsFileName, which is looked up here rather than defined, so it
			// must already be reachable from env. The line holds the quoted Pv path and the
			// matching Bas path under TargetDir, separated by SpaceQuoteSeparator and followed by
			// TildePercentMarker, passed through Format with nil as its first argument.
			return env.lookupVariable(KnownSymbols.AppendFile).apply((env.lookupVariable(KnownSymbols.PlsFileName).crossCons(env.lookupVariable(KnownSymbols.Format).apply((((Sexp)Compound.nil).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply((((Sexp)MigrationConstants.QuoteCharacterText).crossCons(env.lookupVariable(KnownSymbols.TargetDir).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.RealFileName).crossCons(((Sexp)MigrationConstants.PvExtension).crossCons(((Sexp)MigrationConstants.SpaceQuoteSeparator).crossCons(env.lookupVariable(KnownSymbols.TargetDir).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.RealFileName).crossCons(((Sexp)MigrationConstants.BasExtension).crossCons(((Sexp)MigrationConstants.QuoteCharacterText).crossCons(((Sexp)MigrationConstants.TildePercentMarker).crossCons((Flowable)Compound.nil))))))))))))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}
		/// <summary>
		/// Unwraps PvFileName to a string for the static Utils.PrepareFile and returns nil, which
		/// callers only force.
		/// </summary>
		public Flowable PrepareFile(Environment env, Globals globals){
			Utils.PrepareFile(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.PvFileName)));
			return Compound.nil;
		}

		/// <summary>
		/// Requires exactly 22 arguments; checking Length first lets the body take car and cdr 22
		/// times without nil checks. Any other count returns the empty stream, sending apply to its
		/// fallback. Position decides meaning: the first is BaseOutputPath, the last
		/// ProjectBinaryName.
		/// </summary>
		public Flowable MatchProjectArgs(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 22){
				cframe = cframe.addBinding(new Binding(KnownSymbols.BaseOutputPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.BasePreprocessPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.MigrationStage,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SourceProjectDir,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SourceDrive,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SourcePath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.TargetPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SolTargetPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.GlobalInterfacesPreprocessPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.ProjectName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.OutDirectoryName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.LibrariesSkeletons,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SourceFileInfo,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.UserLibraries,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.UserReferenceLibraries,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.InReferenceLibraries,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.TargetDirectoryName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SharedFiles,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.SharedPrjName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.CurrentPrjPreProcessPath,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.TyperRulesFiles,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.ProjectBinaryName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				// The returned frame holds all 22 bindings, and exp is empty at this point.
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Runs the whole migration in a fixed order; each step is forced with forceAllSolutions so
		/// its side effects finish before the next step reads the variables it set. setVariable
		/// updates variables that already exist, defineVariable creates them in env. The value of
		/// the final KTerminate call is the method's result.
		/// </summary>
		public Flowable MigrateProject(Environment env, Globals globals){
			// Starts with a fresh FilepathTable, then derives SourceFiles from SourceFileInfo;
			// later steps count, map and preprocess SourceFiles.
			env.setVariable(KnownSymbols.FilepathTable,env.lookupVariable(KnownSymbols.MakehashEqual).apply((Compound)Compound.nil,(Flowable)null, globals)).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.SourceFiles,env.lookupVariable(KnownSymbols.ExtractSourceFiles).apply((env.lookupVariable(KnownSymbols.SourceFileInfo).crossCons((Flowable)Compound.nil)),(Flowable)null, globals))).forceAllSolutions();
			// CurrentPhase mirrors MigrationStage; MigrationStage is compared with
			// PreProcessingPhase twice below to choose between the preprocessing-only path and the
			// full upgrade.
			env.setVariable(KnownSymbols.CurrentPhase,env.lookupVariable(KnownSymbols.MigrationStage)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.StopAfterAstFlag).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.TrueText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() != Globals.FALSE ? env.lookupVariable(KnownSymbols.ThrowKeyword).apply(MigrationConstants.CompoundSlot09 ?? (MigrationConstants.CompoundSlot09 = new Compound((Sexp)MigrationConstants.AstGeneratedExitMessage, (Compound)Compound.nil)), (Flowable)null, globals) : Globals.TRUE).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.VisualStudioVersion,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.VsVersionKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// Just above, when the StopAfterAstFlag option equals TrueText, ThrowKeyword is
			// applied to AstGeneratedExitMessage, and the VisualStudioVersion option is defined.
			// The MigrationConstants.CompoundSlot fields hold constant argument lists built on
			// first use with ?? and reused afterwards.
			env.setVariable(KnownSymbols.NetFrameworkVersion,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.NetFrameworkVersionKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(KnownSymbols.HelpersIntegrationMode,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.HelpersIntegrationModeKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.SegmentIncludesPredicate).apply(env.lookupVariable(KnownSymbols.VisualStudioVersion).crossCons(env.lookupVariable(KnownSymbols.SegmentKeyword).apply(MigrationConstants.CompoundSlot08 ?? (MigrationConstants.CompoundSlot08 = new Compound((Sexp)MigrationConstants.VisualStudio2017Version, new Compound((Sexp)MigrationConstants.VisualStudio2019Version, new Compound((Sexp)MigrationConstants.VisualStudio2022Version, (Compound)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(KnownSymbols.ForVisualStudio2017OrSuperior,(Flowable)Globals.TRUE)).forceAllSolutions();
			// Just above, ForVisualStudio2017OrSuperior is set TRUE only when VisualStudioVersion
			// is one of the three listed version constants; otherwise TRUE is evaluated and
			// nothing changes. Extensibility rules then load before the feature checks and
			// settings that follow.
			LoadExtensibilityRules(env,globals).forceAllSolutions();
			((object)MUtils.the_sexecuting(KnownSymbols.IsFeatureOnPredicate, env.lookupVariable(KnownSymbols.SwitchableFeatureManager)).apply((env.lookupVariable(KnownSymbols.SwFeatureCommonDialogDeclarations).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(KnownSymbols.CommondialogPruneNonUsedDeclarations,(Flowable)Globals.FALSE)).forceAllSolutions();
			// Just above, when the common-dialog declarations feature is on,
			// CommondialogPruneNonUsedDeclarations is turned off. Migration settings are then
			// keyed by the project name.
			env.lookupVariable(KnownSymbols.SetMigrationSettings).apply((env.lookupVariable(KnownSymbols.ProjectName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.UpgradeSolutionPath,env.lookupVariable(KnownSymbols.GetUpgradeSolutionPath).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			// These steps copy matched arguments into global variables so that other closures and
			// functions, which do not see this frame, can read them.
			env.setVariable(KnownSymbols.SharedFilesGlobal,env.lookupVariable(KnownSymbols.SharedFiles)).forceAllSolutions();
			env.setVariable(KnownSymbols.UserLibrariesGlobal,env.lookupVariable(KnownSymbols.UserLibraries)).forceAllSolutions();
			env.setVariable(KnownSymbols.SolTargetPathGlobal,env.lookupVariable(KnownSymbols.SolTargetPath)).forceAllSolutions();
			env.setVariable(KnownSymbols.GlobalInterfacesPreprocessPathGlobal,env.lookupVariable(KnownSymbols.GlobalInterfacesPreprocessPath)).forceAllSolutions();
			env.setVariable(KnownSymbols.ProjectBinaryNameGlobal,env.lookupVariable(KnownSymbols.ProjectBinaryName)).forceAllSolutions();
			// IsGlobalInterfacesEnabled stores the feature manager's answer exactly as returned,
			// asked through MUtils.the_sexecuting with IsFeatureOnPredicate.
			env.setVariable(KnownSymbols.IsGlobalInterfacesEnabled,MUtils.the_sexecuting(KnownSymbols.IsFeatureOnPredicate, env.lookupVariable(KnownSymbols.SwitchableFeatureManager)).apply((env.lookupVariable(KnownSymbols.SwFeatureGlobalInterfaces).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(KnownSymbols.BaseOutputPathGlobal,env.lookupVariable(KnownSymbols.BaseOutputPath)).forceAllSolutions();
			// SolutionPreprocessPath takes BasePreprocessPath. The next step sets
			// AvoidCutNamespaces TRUE only when Asp() is true and GenerateCsharp is FALSE.
			env.setVariable(KnownSymbols.SolutionPreprocessPath,env.lookupVariable(KnownSymbols.BasePreprocessPath)).forceAllSolutions();
			(((object)env.lookupVariable(KnownSymbols.Asp).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() != Globals.FALSE && (object)env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() == Globals.FALSE) ? env.setVariable(KnownSymbols.AvoidCutNamespaces,(Flowable)Globals.TRUE) : Globals.TRUE).forceAllSolutions();
			// CalculatePercentages gets the lengths of LibrariesSkeletons and SourceFiles in that
			// order; for example 3 skeletons and 40 source files give the arguments 3 and 40.
			env.lookupVariable(KnownSymbols.CalculatePercentages).apply((env.lookupVariable(KnownSymbols.SegmentLength).apply((env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.SegmentLength).apply((env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.SourceProjectDirectory,env.lookupVariable(KnownSymbols.SourceProjectDir)).forceAllSolutions();
			// Applies ProbeFile to SourceProjectDirectory joined with AssessReportFileSuffix and
			// stores the result as returned.
			env.setVariable(KnownSymbols.DefaultPropIssueReportingNotificationTesting,env.lookupVariable(KnownSymbols.ProbeFile).apply(env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.SourceProjectDirectory).crossCons(((Sexp)MigrationConstants.AssessReportFileSuffix).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(KnownSymbols.TargetProjectDir,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.OutputDirKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			env.setVariable(KnownSymbols.CurrentPrjPreProcessPathGlobal,env.lookupVariable(KnownSymbols.CurrentPrjPreProcessPath)).forceAllSolutions();
			// ReinitEnvironment is called with these same seven values here, in HandleTypingError
			// and in RunTyper, so all three lists must keep this order.
			env.lookupVariable(KnownSymbols.ReinitEnvironment).apply((env.lookupVariable(KnownSymbols.ProjectName).crossCons(env.lookupVariable(KnownSymbols.SourceDrive).crossCons(env.lookupVariable(KnownSymbols.SourcePath).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryName).crossCons(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil)))))))), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.PpInfoApplyBeforePreProcessing).apply((env.lookupVariable(KnownSymbols.UserReferenceLibraries).crossCons(env.lookupVariable(KnownSymbols.InReferenceLibraries).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// PreProcessingPhaseGlobal stays TRUE until the cleanup and post-preprocessing steps
			// below have finished.
			env.setVariable(KnownSymbols.PreProcessingPhaseGlobal,(Flowable)Globals.TRUE).forceAllSolutions();
			// Registers the pair of ProjectNameGlobal and ProjectBinaryNameGlobal with the global
			// interfaces list.
			env.lookupVariable(KnownSymbols.GlobalInterfacesAddProjectBinaryName).apply((env.lookupVariable(KnownSymbols.SegmentKeyword).apply((env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(env.lookupVariable(KnownSymbols.ProjectBinaryNameGlobal).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// SharedFilesGlobal is overwritten with the AdjustSharedFiles result, replacing the
			// plain copy set earlier.
			env.setVariable(KnownSymbols.SharedFilesGlobal,env.lookupVariable(KnownSymbols.AdjustSharedFiles).apply((env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.SharedFiles).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
			// After this Initializing event: outside the preprocessing stage each entry of a
			// non-empty UserReferenceLibraries is passed to closure 1, which loads its renamings
			// under TryCatch; in the preprocessing stage library type member corrections are
			// registered instead.
			env.lookupVariable(KnownSymbols.ExecuteMigrationEvents).apply(MigrationConstants.CompoundSlot07 ?? (MigrationConstants.CompoundSlot07 = new Compound((Sexp)MigrationConstants.InitializingText, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.EqualsSymbol).apply((env.lookupVariable(KnownSymbols.MigrationStage).crossCons(env.lookupVariable(KnownSymbols.PreProcessingPhase).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE ? ((object)env.lookupVariable(KnownSymbols.SegmentPredicate).apply((env.lookupVariable(KnownSymbols.UserReferenceLibraries).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.MapSegment).apply((new ProgramClosure(1,env,globals).crossCons(env.lookupVariable(KnownSymbols.UserReferenceLibraries).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)) : env.lookupVariable(KnownSymbols.RegisterLibraryTypeMemberCorrections).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.NoTyperFlag).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.FalseText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals })).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.TryCatch).apply((new ProgramClosure(4,env,globals).crossCons(new ProgramClosure(5,env,globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : MUtils.the_sexecuting(KnownSymbols.Init, env.lookupVariable(KnownSymbols.CodeStatsWriter)).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOutDir).apply((env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.VbaReportCsvFileName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// Above, the typer runs under TryCatch with closure 4 as body and closure 5 as handler
			// when the NoTyperFlag option equals FalseText or typing assessment is supported, the
			// or being built by call labels 6 and 5. With assessment supported, CodeStatsWriter is
			// also initialised with the output directory joined to VbaReportCsvFileName, to be
			// finished later by WriteCodeStats.
			env.lookupVariable(KnownSymbols.ExecuteMigrationEvents).apply(MigrationConstants.CompoundSlot04 ?? (MigrationConstants.CompoundSlot04 = new Compound((Sexp)MigrationConstants.PreProcessingText, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// Specific maps load before AbsoluteFileNames is defined and preprocessing runs over
			// it.
			env.lookupVariable(KnownSymbols.LoadSpecificMaps).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.AbsoluteFileNames,env.lookupVariable(KnownSymbols.BuildWholePaths).apply((((Sexp)MigrationConstants.AstExtension).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// ExecutePreprocessing receives the whole paths built with AstExtension and the plain
			// SourceFiles as two parallel lists.
			env.lookupVariable(KnownSymbols.ExecutePreprocessing).apply((env.lookupVariable(KnownSymbols.AbsoluteFileNames).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.ProcessPendingTasksForNativeTypes).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.CleanPhase1).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			// CheckTrialKey runs after phase-1 cleanup and before post-preprocessing changes; its
			// value is forced and then dropped.
			CheckTrialKey(env,globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.PerformPostPreProcessingChanges).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			// Clears the preprocessing flag set before the preprocessing steps.
			env.setVariable(KnownSymbols.PreProcessingPhaseGlobal,(Flowable)Globals.FALSE).forceAllSolutions();
			// Registration steps after preprocessing: project type, namespace and shared namespace
			// mappings, customer-specific mappings, then library type member corrections.
			MUtils.the_sexecuting(KnownSymbols.InitProjectType, env.lookupVariable(KnownSymbols.ActivexComponentsManager)).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.RegisterNamespaceMappingInformation).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.RegisterSharedNamespaceMappingInformation).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.RegisterCustomerSpecificMappings).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.RegisterLibraryTypeMemberCorrections).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.EqualsSymbol).apply((env.lookupVariable(KnownSymbols.MigrationStage).crossCons(env.lookupVariable(KnownSymbols.PreProcessingPhase).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE ? UpgradeProject(env,globals) : env.lookupVariable(KnownSymbols.PpInfoSave).apply((env.lookupVariable(KnownSymbols.TargetDirectoryName).crossCons((Flowable)Compound.nil)), (Flowable)null, globals)).forceAllSolutions();
			// Just above, UpgradeProject runs outside the preprocessing stage, while in that stage
			// only PpInfoSave with TargetDirectoryName is called. The interfaces manager then gets
			// a cached one-element list holding nil as its methods to preprocess.
			MUtils.the_sexecuting(KnownSymbols.SetImplementingMethodsToPreprocess, env.lookupVariable(KnownSymbols.InterfacesManager)).apply(MigrationConstants.CompoundSlot22 ?? (MigrationConstants.CompoundSlot22 = new Compound((Sexp)Compound.nil, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : WriteCodeStats(env,globals)).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.Newline,env.lookupVariable(KnownSymbols.StringKeyword).apply(MigrationConstants.CompoundSlot01 ?? (MigrationConstants.CompoundSlot01 = new Compound((Sexp)MigrationConstants.CarriageReturnCharacter, new Compound((Sexp)MigrationConstants.NewlineCharacter, (Compound)Compound.nil))), (Flowable)null, globals))).forceAllSolutions();
			// Above, WriteCodeStats runs when typing assessment is supported, closing the writer
			// initialised earlier, and Newline is defined from CarriageReturnCharacter and
			// NewlineCharacter. TypelibUtility is then cleared to nil.
			env.setVariable(KnownSymbols.TypelibUtility,(Flowable)Compound.nil).forceAllSolutions();
			env.lookupVariable(KnownSymbols.FinalizeExceptionReporting).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			// The value of KTerminate applied to ZeroInteger becomes the method's result.
			return env.lookupVariable(KnownSymbols.KTerminate).apply(MigrationConstants.CompoundSlot24 ?? (MigrationConstants.CompoundSlot24 = new Compound((Sexp)MigrationConstants.ZeroInteger, (Compound)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Extracts CodeStats into the writer, then closes it; MigrateProject calls this only under
		/// the same assessment condition that led to the writer's Init.
		/// </summary>
		public Flowable WriteCodeStats(Environment env, Globals globals){
			MUtils.the_sexecuting(KnownSymbols.ExtractInfo, env.lookupVariable(KnownSymbols.CodeStatsWriter)).apply((env.lookupVariable(KnownSymbols.CodeStats).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(KnownSymbols.CloseWriter, env.lookupVariable(KnownSymbols.CodeStatsWriter)).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		/// <summary>
		/// Full upgrade stage: applies preprocessing info, sets up reporting, translates files,
		/// builds the upgrade-support unit, saves stubs and writes the format file. Order matters
		/// because ReportManager, typer state and the support element lists are set by earlier
		/// steps and read by later ones.
		/// </summary>
		public Flowable UpgradeProject(Environment env, Globals globals){
			env.lookupVariable(KnownSymbols.PpInfoApply).apply((env.lookupVariable(KnownSymbols.UserReferenceLibraries).crossCons(env.lookupVariable(KnownSymbols.InReferenceLibraries).crossCons(env.lookupVariable(KnownSymbols.TargetDirectoryName).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).forceAllSolutions();
			// ReportManager must exist before the project-info feature check, which may call
			// Enable on it through EnableProjectInfo.
			env.setVariable(KnownSymbols.ReportManager,env.lookupVariable(KnownSymbols.CallGraphReportArrow).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			((object)MUtils.the_sexecuting(KnownSymbols.IsFeatureOnPredicate, env.lookupVariable(KnownSymbols.SwitchableFeatureManager)).apply((env.lookupVariable(KnownSymbols.SwFeaturePrjInfoGeneration).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : EnableProjectInfo(env,globals)).forceAllSolutions();
			// Initialize runs after the optional Enable, with ProjectNameGlobal as its argument.
			MUtils.the_sexecuting(KnownSymbols.Initialize, env.lookupVariable(KnownSymbols.ReportManager)).apply((env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.ResetOcxStateGeneration).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.ExecuteMigrationEvents).apply(MigrationConstants.CompoundSlot02 ?? (MigrationConstants.CompoundSlot02 = new Compound((Sexp)MigrationConstants.UpgradingText, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			// TranslateFiles gets the target root joined from PathDevice, DriveSeparatorText and
			// TargetPath, the whole paths built with AstExtension, and SourceFiles.
			env.lookupVariable(KnownSymbols.TranslateFiles).apply(env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.PathDevice).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.BuildWholePaths).apply((((Sexp)MigrationConstants.AstExtension).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// The report path is the project output directory, the ProjectNameKey option and
			// ProjectInfoXmlExtension joined.
			MUtils.the_sexecuting(KnownSymbols.WriteReport, env.lookupVariable(KnownSymbols.ReportManager)).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOutDir).apply((env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals)).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply((env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.ProjectNameKey).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.ProjectInfoXmlExtension).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new GenericInternalFunction(this, 8, new object[] { env, globals })).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.DestroyTyper).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			// Just above, DestroyTyper runs when LocalTypingMode or GenerateAsp holds, an or built
			// with call labels 8 and 7. UpgradeSupportMigration stays TRUE from here until the
			// extra file is saved.
			env.setVariable(KnownSymbols.UpgradeSupportMigration,(Flowable)Globals.TRUE).forceAllSolutions();
			// The component factory is added before the support elements are collected.
			MUtils.the_sexecuting(KnownSymbols.AddComponentFactory, env.lookupVariable(KnownSymbols.ActivexComponentsManager)).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.SimpleUpgradeSupportElements,env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.ClassesUpgradeSupportElements,env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.PackageName,env.lookupVariable(KnownSymbols.ExtensibilityRenamingNamespace).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons((Flowable)Compound.nil), (Flowable)null, globals))).forceAllSolutions();
			// Above, two empty segments and PackageName are defined in this env; closure 6 then
			// sorts each UpgradeSupport entry into one of those segments through setVariable,
			// keeping input order.
			env.lookupVariable(KnownSymbols.MapSegment).apply((new ProgramClosure(6,env,globals).crossCons(env.lookupVariable(KnownSymbols.UpgradeSupport).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// Global usings are saved under TargetPath before the extra file.
			env.lookupVariable(KnownSymbols.SaveGlobalUsingsFile).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			// SaveExtraFile gets TargetPath, TRUE when UpgradeSupport is non-empty,
			// UpgradeSupportText, the unit and FALSE. Without GenerateCsharp the unit holds a
			// module named UpgradeSupportText for simple elements, or an empty segment, followed
			// by closure 7 output per class element. With GenerateCsharp it holds a package named
			// PackageName with a friend class for simple elements, evaluated in
			// Vb7ToCsharpTransformationEnvironment and passed through FixUpgradeSupportCsharp,
			// followed by closure 8 output per class element.
			env.lookupVariable(KnownSymbols.SaveExtraFile).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons(((Flowable)((object)env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply(env.lookupVariable(KnownSymbols.UpgradeSupport).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)).crossCons(((Sexp)MigrationConstants.UpgradeSupportText).crossCons(
				((object)env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() == Globals.FALSE
					? env.lookupVariable(KnownSymbols.PercentUnit).apply(((object)env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply(env.lookupVariable(KnownSymbols.SimpleUpgradeSupportElements).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? env.lookupVariable(KnownSymbols.ModuleKeyword).apply(((Sexp)MigrationConstants.UpgradeSupportText).crossCons(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.SimpleUpgradeSupportElements).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals) : env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)).crossAppend(env.lookupVariable(KnownSymbols.MapSegment).apply(new ProgramClosure(7,env,globals).crossCons(env.lookupVariable(KnownSymbols.ClassesUpgradeSupportElements).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)), (Flowable)null, globals)
					: env.lookupVariable(KnownSymbols.PercentUnit).apply(env.lookupVariable(KnownSymbols.PercentPackage).apply(env.lookupVariable(KnownSymbols.PackageName).crossCons(((object)env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply(env.lookupVariable(KnownSymbols.SimpleUpgradeSupportElements).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead() == Globals.FALSE ? env.lookupVariable(KnownSymbols.PercentClass).apply(((Sexp)MigrationConstants.UpgradeSupportText).crossCons(env.lookupVariable(KnownSymbols.PercentFriend).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.FixUpgradeSupportCsharp).apply(env.lookupVariable(KnownSymbols.Eval).apply(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.SimpleUpgradeSupportElements).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.Vb7ToCsharpTransformationEnvironment).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals) : env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)).crossAppend(env.lookupVariable(KnownSymbols.MapSegment).apply(new ProgramClosure(8,env,globals).crossCons(env.lookupVariable(KnownSymbols.ClassesUpgradeSupportElements).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossAppend((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals)
				).crossCons(((Sexp)Globals.FALSE).crossCons((Flowable)Compound.nil))))), (Flowable)null, globals).forceAllSolutions();
			// Ends the UpgradeSupportMigration window opened before the elements were collected.
			env.setVariable(KnownSymbols.UpgradeSupportMigration,(Flowable)Globals.FALSE).forceAllSolutions();
			env.lookupVariable(KnownSymbols.GenerateOcxStates).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.PrevWritingStubsOrNativeClassesPredicate,env.lookupVariable(KnownSymbols.WritingStubsOrNativeClassesPredicate))).forceAllSolutions();
			// The previous WritingStubsOrNativeClassesPredicate value, defined just above, is
			// restored after the stubs are written, so the flag is TRUE only around
			// SaveStubsSynchronized.
			env.setVariable(KnownSymbols.WritingStubsOrNativeClassesPredicate,(Flowable)Globals.TRUE).forceAllSolutions();
			SaveStubsSynchronized(env,globals).forceAllSolutions();
			env.setVariable(KnownSymbols.WritingStubsOrNativeClassesPredicate,env.lookupVariable(KnownSymbols.PrevWritingStubsOrNativeClassesPredicate)).forceAllSolutions();
			// This event carries TargetPath as an extra argument after SavingExtraFilesText.
			env.lookupVariable(KnownSymbols.ExecuteMigrationEvents).apply((((Sexp)MigrationConstants.SavingExtraFilesText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// The format file path is SourceDrive, DriveSeparatorText, SourcePath, BackslashText,
			// ProjectName and StExtension joined; DoneText is passed as the second argument.
			return env.lookupVariable(KnownSymbols.SaveFormatFile).apply(env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.SourceDrive).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.SourcePath).crossCons(((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.ProjectName).crossCons(((Sexp)MigrationConstants.StExtension).crossCons((Flowable)Compound.nil))))))), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.DoneText).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Wraps closure 9, which captures this env, so Utils.ExecuteSynchronized can run the
		/// stub-saving body; closure 9 accepts only an empty argument list. Returns nil.
		/// </summary>
		public Flowable SaveStubsSynchronized(Environment env, Globals globals){
			Utils.ExecuteSynchronized((Sexp)ImportUtils.unWrapAsObject(new ProgramClosure(9,env,globals)));
			return Compound.nil;
		}

		/// <summary>
		/// Saves migration stubs and native declarations under SolTargetPathGlobal, then global
		/// interfaces under GlobalInterfacesPreprocessPathGlobal; MigrateProject sets both globals
		/// before the upgrade stage.
		/// </summary>
		public Flowable SaveStubsAndDeclarations(Environment env, Globals globals){
			env.lookupVariable(KnownSymbols.StubSaveMigrationStubs).apply((env.lookupVariable(KnownSymbols.SolTargetPathGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.SaveNativeDeclarations).apply((env.lookupVariable(KnownSymbols.SolTargetPathGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.SaveGlobalInterfaces).apply((env.lookupVariable(KnownSymbols.GlobalInterfacesPreprocessPathGlobal).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Accepts exactly one argument and hands it to the functor check; zero or several
		/// arguments give the empty stream.
		/// </summary>
		public Flowable MatchConvertedClass(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(Compound.nil != exp && ((Compound)exp).cdr == Compound.nil){
				return MatchConvertedClassFunctor(((Compound)exp).car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// wfeFunctorCheckExpression yields null when exp is not a Bag form; otherwise the cdr of
		/// its result holds the parts.
		/// </summary>
		public Flowable MatchConvertedClassFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.Bag)) != null){
				return BindConvertedClassParts(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Exactly three parts bind ClassName, Modifiers and Code in that order; for example a Bag
		/// form with parts c, m and b binds ClassName to c, Modifiers to m and Code to b, while two
		/// or four parts give no match.
		/// </summary>
		public Flowable BindConvertedClassParts(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(KnownSymbols.ClassName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Modifiers,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Code,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Splices the Modifiers and Code lists after ClassName into PercentClass and defines that
		/// form as ConvertedCode, then evaluates it in Vb7ToCsharpTransformationEnvironment and
		/// passes the result to FixUpgradeSupportCsharp.
		/// </summary>
		public Flowable ConvertClass(Environment env, Globals globals){
			((Sexp)env.defineVariable(KnownSymbols.ConvertedCode,env.lookupVariable(KnownSymbols.PercentClass).apply((env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.Modifiers).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.Code).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals))).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.FixUpgradeSupportCsharp).apply(env.lookupVariable(KnownSymbols.Eval).apply(env.lookupVariable(KnownSymbols.ConvertedCode).crossCons(env.lookupVariable(KnownSymbols.Vb7ToCsharpTransformationEnvironment).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
		}

		/// <summary>
		/// Same one-argument check as MatchConvertedClass, used by closure 7.
		/// </summary>
		public Flowable MatchClass(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(Compound.nil != exp && ((Compound)exp).cdr == Compound.nil){
				return MatchClassFunctor(((Compound)exp).car,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		public Flowable MatchClassFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.Bag)) != null){
				return BindClassParts(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Same three-part rule as BindConvertedClassParts: ClassName, Modifiers and Code by
		/// position.
		/// </summary>
		public Flowable BindClassParts(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(KnownSymbols.ClassName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Modifiers,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Code,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds the same PercentClass form as ConvertClass but returns it without evaluation, for
		/// the unit built when GenerateCsharp is FALSE.
		/// </summary>
		public Flowable BuildClass(Environment env, Globals globals){
			return env.lookupVariable(KnownSymbols.PercentClass).apply((env.lookupVariable(KnownSymbols.ClassName).crossCons(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.Modifiers).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend(env.lookupVariable(KnownSymbols.ResToArrow).apply(env.lookupVariable(KnownSymbols.Code).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossAppend((Flowable)Compound.nil)))), (Flowable)null, globals);
		}

		/// <summary>
		/// One argument of any shape, bound as XValue; no argument or several give the empty
		/// stream.
		/// </summary>
		public Flowable MatchUpgradeSupportElement(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(Compound.nil != exp && ((Compound)exp).cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.XValue,(Flowable)((Compound)exp).car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body entry for closure 6, delegating directly to ClassifyUpgradeSupportElement.
		/// </summary>
		public Flowable ClassifyUpgradeSupportElementBody(Environment env, Globals globals){
			return ClassifyUpgradeSupportElement(env,globals);
		}

		/// <summary>
		/// Bag elements with three parts go to ClassesUpgradeSupportElements, every other element
		/// to SimpleUpgradeSupportElements. Each is appended at the end of the current list and
		/// re-wrapped with SegmentKeyword, and setVariable updates the variables UpgradeProject
		/// defined, so order of MapSegment calls is preserved.
		/// </summary>
		public Flowable ClassifyUpgradeSupportElement(Environment env, Globals globals){
			Sexp occurredobjetc = env.lookupVariable(KnownSymbols.XValue).getHead();
			Flowable responseobject;
			Frame adjoinval = PairFrame.nil;
			if ((responseobject = MatchClassElementFunctor(occurredobjetc, adjoinval, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoins the match frame so the bound parts are in scope, although only XValue
				// itself is appended.
				env = env.adjoin((Frame)responseobject.getHead());
				return env.setVariable(KnownSymbols.ClassesUpgradeSupportElements, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((env.lookupVariable(KnownSymbols.ClassesUpgradeSupportElements).crossAppend(env.lookupVariable(KnownSymbols.XValue).crossCons((Flowable)Compound.nil))), (Flowable)null, globals));
			}
			else
			{
				// Non-class elements get an empty frame before their list is updated.
				adjoinval = PairFrame.nil;
				env = env.adjoin((Frame)adjoinval.getHead());
				return env.setVariable(KnownSymbols.SimpleUpgradeSupportElements, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((env.lookupVariable(KnownSymbols.SimpleUpgradeSupportElements).crossAppend(env.lookupVariable(KnownSymbols.XValue).crossCons((Flowable)Compound.nil))), (Flowable)null, globals));
			}
		}

		public Flowable MatchClassElementFunctor(Sexp exp, Frame cframe, Environment env, Globals globals){
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)KnownSymbols.Bag)) != null){
				return BindClassElementParts(((Compound)exp).cdr,cframe,env,globals);
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Three parts by position, the same rule used for the class and converted class matches.
		/// </summary>
		public Flowable BindClassElementParts(Compound exp, Frame cframe, Environment env, Globals globals){
			if(exp.Length() == 3){
				cframe = cframe.addBinding(new Binding(KnownSymbols.ClassName,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Modifiers,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.Code,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First operand of an or: a non-FALSE value is the result; FALSE hands the decision to
		/// GenerateAsp through label 7. A symbolic value cannot be decided and raises
		/// UnknownErrorException.
		/// </summary>
		public Flowable OrGenerateAsp(Sexp arg,Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new GenericInternalFunction(this, 7, new object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Last operand of an or: returns FALSE or the value itself, so the whole or yields the
		/// value of the operand that decided it.
		/// </summary>
		public Flowable EndOrGenerateAsp(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Prints EnablingProjectInfoMessage through Wc, then calls Enable on ReportManager, which
		/// UpgradeProject has already created.
		/// </summary>
		public Flowable EnableProjectInfo(Environment env, Globals globals){
			env.lookupVariable(KnownSymbols.Wc).apply(MigrationConstants.CompoundSlot03 ?? (MigrationConstants.CompoundSlot03 = new Compound((Sexp)MigrationConstants.EnablingProjectInfoMessage, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			return MUtils.the_sexecuting(KnownSymbols.Enable, env.lookupVariable(KnownSymbols.ReportManager)).apply((Compound)Compound.nil, (Flowable)null, globals);
		}

		/// <summary>
		/// Reads four project options and checks them numerically. When none equals EmptyText and
		/// seed times factor plus part, modulo partSize, is not zero, IdKeyword is applied to
		/// VbUpgrade, Extended and Edition; otherwise TRUE is returned. Example: seed 3, factor 4,
		/// part 5 and size 17 give 17 mod 17 = 0, so TRUE; size 10 gives 7, so IdKeyword is
		/// applied.
		/// </summary>
		public Flowable CheckTrialKey(Environment env, Globals globals){
			((Sexp)env.defineVariable(KnownSymbols.TrialKeySeed,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.TrialKeySeedKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.StageTrialKeyFactor,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.KablokStageTrialKeyFactorKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.TrialKeyPart,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.KablokStageTrialKeyPartKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(KnownSymbols.TrialKeyPartSize,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.TrialKeyPartSizeKey).crossCons((Flowable)Compound.nil)), (Flowable)null, globals))).forceAllSolutions();
			// Any option equal to EmptyText ends the && chain early, returning TRUE before any
			// StringToNumber conversion.
			return ((object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.TrialKeySeed).crossCons(((Sexp)MigrationConstants.EmptyText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE
				&& (object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.StageTrialKeyFactor).crossCons(((Sexp)MigrationConstants.EmptyText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE
				&& (object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.TrialKeyPart).crossCons(((Sexp)MigrationConstants.EmptyText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE
				&& (object)env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.TrialKeyPartSize).crossCons(((Sexp)MigrationConstants.EmptyText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).getHead() == Globals.FALSE
				&& (object)env.lookupVariable(KnownSymbols.ZeroPredicate).apply((env.lookupVariable(KnownSymbols.Modulo).apply((env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.StringToNumber).apply(env.lookupVariable(KnownSymbols.TrialKeySeed).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.StringToNumber).apply(env.lookupVariable(KnownSymbols.StageTrialKeyFactor).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.StringToNumber).apply(env.lookupVariable(KnownSymbols.TrialKeyPart).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.StringToNumber).apply(env.lookupVariable(KnownSymbols.TrialKeyPartSize).crossCons((Flowable)Compound.nil), (Flowable)null, globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE)
				? env.lookupVariable(KnownSymbols.IdKeyword).apply((env.lookupVariable(KnownSymbols.VbUpgrade).crossCons(env.lookupVariable(KnownSymbols.Extended).crossCons(env.lookupVariable(KnownSymbols.Edition).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals)
				: Globals.TRUE;
		}

		/// <summary>
		/// Labels 6 and 5: when the NoTyperFlag test gave FALSE, SupportTypingAssessmentPredicate
		/// decides the condition.
		/// </summary>
		public Flowable OrTypingAssessment(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Closes the NoTyperFlag or assessment chain with the same FALSE-or-value rule as the
		/// other EndOr methods.
		/// </summary>
		public Flowable EndOrTypingAssessment(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Exactly two arguments, the exception message and the stack trace, in the shape the typer
		/// catch handler receives.
		/// </summary>
		public Flowable MatchTypingErrorArgs(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(KnownSymbols.ExceptionMessage,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.StackTrace,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body entry for closure 5, delegating directly to HandleTypingError.
		/// </summary>
		public Flowable HandleTypingErrorBody(Environment env, Globals globals){
			return HandleTypingError(env,globals);
		}

		/// <summary>
		/// Reports a fixed unknown-typing-error message, logs and displays the failing
		/// CurrentModuleName at error level, then resets typing state. Returns nil.
		/// </summary>
		public Flowable HandleTypingError(Environment env, Globals globals){
			env.lookupVariable(KnownSymbols.ReportErrorToConsole).apply(MigrationConstants.CompoundSlot05 ?? (MigrationConstants.CompoundSlot05 = new Compound((Sexp)MigrationConstants.EmptyText, new Compound((Sexp)MigrationConstants.EmptyText, new Compound((Sexp)MigrationConstants.UnknownTypingErrorMessage, new Compound((Sexp)MigrationConstants.EmptyText, new Compound((Sexp)MigrationConstants.EmptyText, (Compound)Compound.nil)))))), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.Logmessage).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((((Sexp)MigrationConstants.ErrorTypingFilePrefix).crossCons(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.VbLogLevelError).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.DisplayLog).apply((env.lookupVariable(KnownSymbols.LogmErrorTypingFile).crossCons(env.lookupVariable(KnownSymbols.CurrentModuleName).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			// IsTyping is left TRUE when ToType fails inside RunTyperPass, so the handler clears
			// it before destroying the typer and reinitialising the environment with the same
			// seven values as MigrateProject.
			env.setVariable(KnownSymbols.IsTyping,(Flowable)Globals.FALSE).forceAllSolutions();
			env.lookupVariable(KnownSymbols.DestroyTyper).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.ReinitEnvironment).apply((env.lookupVariable(KnownSymbols.ProjectName).crossCons(env.lookupVariable(KnownSymbols.SourceDrive).crossCons(env.lookupVariable(KnownSymbols.SourcePath).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryName).crossCons(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil)))))))), (Flowable)null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Creates the typer and its init arguments, runs RunTyperPass only when neither
		/// GenerateAsp nor LocalTypingMode holds (labels 1 and 0), and reinitialises the
		/// environment only when none of GenerateAsp, LocalTypingMode and typing-assessment support
		/// holds (labels 4, 3 and 2).
		/// </summary>
		public Flowable RunTyper(Environment env, Globals globals){
			// The current module name is handed to Utils before the typer starts.
			SetCurrentFileName(env,globals).forceAllSolutions();
			env.setVariable(KnownSymbols.Typer,env.lookupVariable(KnownSymbols.TyperKeyword).apply((Compound)Compound.nil, (Flowable)null, globals)).forceAllSolutions();
			// TyperInitArgs has ten entries in fixed order: source and target project dirs,
			// project name, the joined target root, SourceFiles, assessment support, the
			// NoTyperFlag test, CurrentPrjPreProcessPathGlobal, whether MigrationStage equals
			// PreProcessingPhase, and TyperRulesFiles.
			env.setVariable(KnownSymbols.TyperInitArgs,env.lookupVariable(KnownSymbols.SegmentKeyword).apply((env.lookupVariable(KnownSymbols.SourceProjectDir).crossCons(env.lookupVariable(KnownSymbols.TargetProjectDir).crossCons(env.lookupVariable(KnownSymbols.ProjectName).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.PathDevice).crossCons(((Sexp)MigrationConstants.DriveSeparatorText).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil)))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.NoTyperFlag).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).crossCons(((Sexp)MigrationConstants.FalseText).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.CurrentPrjPreProcessPathGlobal).crossCons(env.lookupVariable(KnownSymbols.EqualsSymbol).apply((env.lookupVariable(KnownSymbols.MigrationStage).crossCons(env.lookupVariable(KnownSymbols.PreProcessingPhase).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.TyperRulesFiles).crossCons((Flowable)Compound.nil))))))))))), (Flowable)null, globals)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new GenericInternalFunction(this, 1, new object[] { env, globals })).getHead() != Globals.FALSE ? Globals.TRUE : RunTyperPass(env,globals)).forceAllSolutions();
			((object)env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new GenericInternalFunction(this, 4, new object[] { env, globals })).getHead() != Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.ReinitEnvironment).apply((env.lookupVariable(KnownSymbols.ProjectName).crossCons(env.lookupVariable(KnownSymbols.SourceDrive).crossCons(env.lookupVariable(KnownSymbols.SourcePath).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryName).crossCons(env.lookupVariable(KnownSymbols.LibrariesSkeletons).crossCons(env.lookupVariable(KnownSymbols.SourceFiles).crossCons(env.lookupVariable(KnownSymbols.TargetPath).crossCons((Flowable)Compound.nil)))))))), (Flowable)null, globals)).forceAllSolutions();
			// Returns TRUE without assessment support, otherwise the result of LoadUserSkeleton
			// over SourceFiles.
			return ((object)env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).getHead() == Globals.FALSE ? Globals.TRUE : env.lookupVariable(KnownSymbols.LoadUserSkeleton).apply((env.lookupVariable(KnownSymbols.SourceFiles).crossCons((Flowable)Compound.nil)), (Flowable)null, globals));
		}

		/// <summary>
		/// Middle operand: a FALSE GenerateAsp value passes the decision on to LocalTypingMode via
		/// label 3.
		/// </summary>
		public Flowable OrLocalTypingOrAssessment(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new GenericInternalFunction(this, 3, new object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// A FALSE LocalTypingMode value passes the decision on to SupportTypingAssessmentPredicate
		/// via label 2.
		/// </summary>
		public Flowable OrTypingAssessmentAfterLocal(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply((Compound)Compound.nil, (Flowable)null, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { env, globals }));
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Closes the three-operand chain begun by OrLocalTypingOrAssessment.
		/// </summary>
		public Flowable EndOrTypingAssessmentAfterLocal(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return Globals.FALSE;
			} else {
				return arg;
			}
		}

		/// <summary>
		/// Labels 1 and 0 form GenerateAsp or LocalTypingMode, the test that skips RunTyperPass.
		/// </summary>
		public Flowable OrLocalTypingMode(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new GenericInternalFunction(this, 0, new object[] { env, globals }));
			} else {
				return arg;
			}
		}

		public Flowable EndOrLocalTypingMode(Sexp arg, Environment env, Globals globals){
			if(arg.symbolicP()){
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if(arg == Globals.FALSE){
				return Globals.FALSE;
			} else {
				return arg;
			}
		}
		/// <summary>
		/// Inits the typer with TyperInitArgs spread as separate arguments, runs ToType with
		/// IsTyping TRUE, clears IsTyping, marks the interfaces manager ready with TRUE and
		/// destroys the typer.
		/// </summary>
		public Flowable RunTyperPass(Environment env, Globals globals){
			MUtils.the_sexecuting(KnownSymbols.Init, env.lookupVariable(KnownSymbols.Typer)).apply(env.lookupVariable(KnownSymbols.TyperInitArgs).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.IsTyping,(Flowable)Globals.TRUE).forceAllSolutions();
			MUtils.the_sexecuting(KnownSymbols.ToType, env.lookupVariable(KnownSymbols.Typer)).apply((Compound)Compound.nil, (Flowable)null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.IsTyping,(Flowable)Globals.FALSE).forceAllSolutions();
			MUtils.the_sexecuting(KnownSymbols.ReadyToAdd, env.lookupVariable(KnownSymbols.InterfacesManager)).apply(MigrationConstants.CompoundSlot06 ?? (MigrationConstants.CompoundSlot06 = new Compound((Sexp)Globals.TRUE, (Compound)Compound.nil)), (Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.DestroyTyper).apply((Compound)Compound.nil, (Flowable)null, globals);
		}
		/// <summary>
		/// Unwraps CurrentModuleName to a string for Utils.setCurrentFileName and returns nil.
		/// </summary>
		public Flowable SetCurrentFileName(Environment env, Globals globals){
			Utils.setCurrentFileName(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.CurrentModuleName)));
			return Compound.nil;
		}
		/// <summary>
		/// Exactly one argument, bound as Prj for closures 2 and 3 to read.
		/// </summary>
		public Flowable MatchLoadRenamingsArgs(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp != Compound.nil && ((Compound)exp).cdr == Compound.nil){
				cframe = cframe.addBinding(new Binding(KnownSymbols.Prj,(Flowable)((Compound)exp).car));
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds closures 2 and 3 over this env, so both see Prj, and hands them to TryCatch as
		/// body and handler.
		/// </summary>
		public Flowable LoadRenamingsSafely(Environment env, Globals globals){
			return env.lookupVariable(KnownSymbols.TryCatch).apply((new ProgramClosure(2,env,globals).crossCons(new ProgramClosure(3,env,globals).crossCons((Flowable)Compound.nil))), (Flowable)null, globals);
		}

		/// <summary>
		/// Same two-argument shape as MatchTypingErrorArgs, used for the renaming load handler.
		/// </summary>
		public Flowable MatchLoadRenamingsErrorArgs(Compound exp, Environment env, Globals globals){
			Frame cframe = PairFrame.nil;
			if(exp.Length() == 2){
				cframe = cframe.addBinding(new Binding(KnownSymbols.ExceptionMessage,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				cframe = cframe.addBinding(new Binding(KnownSymbols.StackTrace,(Flowable)((Compound)exp).car));
				exp = ((Compound)exp).cdr;
				return cframe;
			} else {
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Logs LoadRenamingsInfoPrefix joined with Prj at error level and returns nil; the bound
		/// message and stack trace are not used.
		/// </summary>
		public Flowable LogLoadRenamingsError(Environment env, Globals globals){
			env.lookupVariable(KnownSymbols.Logmessage).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((((Sexp)MigrationConstants.LoadRenamingsInfoPrefix).crossCons(env.lookupVariable(KnownSymbols.Prj).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.VbLogLevelError).crossCons((Flowable)Compound.nil))), (Flowable)null, globals).forceAllSolutions();
			return Compound.nil;
		}

		/// <summary>
		/// Loads renaming info for Prj; when it fails, closure 3 handles the error.
		/// </summary>
		public Flowable LoadRenamings(Environment env, Globals globals){
			return env.lookupVariable(KnownSymbols.LoadRenamingsInfo).apply((env.lookupVariable(KnownSymbols.Prj).crossCons((Flowable)Compound.nil)), (Flowable)null, globals);
		}

		/// <summary>
		/// Calls the static loader and returns nil, since MigrateProject only forces this step.
		/// </summary>
		public Flowable LoadExtensibilityRules(Environment env, Globals globals){
			ExtensibilityRulesLoader.LoadExtensibilityRules();
			return Compound.nil;
		}
	}
}
