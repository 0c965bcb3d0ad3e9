/*
 * Implements six procedures of a list-based rule language as one closure class, where the integer
 * closureid picks the procedure. When apply is called, the id selects a frame builder that checks
 * the argument count and binds parameter symbols. If that succeeds, the matching body runs in the
 * closure's environment extended by that frame. The id-2 body drives translation of one segment:
 * it opens a control block, may set up typing and file groups, maps id-3 closures over relative
 * file names and id-4 closures over absolute/relative pairs, then finishes the block. State is
 * shared through environment variables such as ProcFileGroup and through
 * MigrationConstants.CompoundSlot19, and labels 0 to 3 on GenericInternalFunction route back
 * through call to test LocalTypingMode or GenerateAsp.
 */
#pragma warning disable 109
using System;
namespace Zenletia.VBUpgrade
{
	/// <summary>
	/// Each instance carries only closureid and the environment handed to the base class; getcopy
	/// keeps the id and binds the copy to another environment.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Frame builder for id 5, whose frame EvaluateNotForm then runs in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test passes only for a non-nil list with no second element. For example,
			// (p) binds TargetPath to p, while () and (p q) fall to theEmptyStream, which apply
			// treats as an argument mismatch.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TargetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				// theEmptyStream is the failure marker that apply compares against by reference,
				// so every frame builder must return this exact object on failure.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 5, run with TargetPath bound. It stores the result of
		/// GetFinalSharedFilesBridgeDecls in SharedFilesBridgeFinalDecls and pretty-prints those
		/// declarations to TargetPath only when they are not empty. With no declarations it returns
		/// TRUE, so the call still succeeds.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateNotForm(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.SharedFilesBridgeFinalDecls, env.lookupVariable(KnownSymbols.GetFinalSharedFilesBridgeDecls).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t152;
			// t152 negates the emptiness test, and any answer from EmptySegmentPredicate other
			// than FALSE counts as true. An empty list therefore gives t152 = FALSE, and non-empty
			// declarations give TRUE.
			if (env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply(env.lookupVariable(KnownSymbols.SharedFilesBridgeFinalDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable t148 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				t152 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)t148;
			}
			else
				t152 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// The printer gets the list (TargetPath decls). Nesting x.crossCons(y.crossCons(nil))
			// is how argument lists are built throughout this class.
			return (t152.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(KnownSymbols.PrettyPrintSharedFilesBridge).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons(env.lookupVariable(KnownSymbols.SharedFilesBridgeFinalDecls).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Frame builder for id 2, feeding RunRuleBody. Length() must be exactly 3, and the
		/// elements are bound in order to TargetPath, AbsoluteFileNames and RelativeFileNames. Any
		/// other length yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildThreeArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 3)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TargetPath, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				// Each step moves exp to its tail so that the next car is the next argument.
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.AbsoluteFileNames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.RelativeFileNames, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 2, the translation driver for one segment. The steps run strictly in order,
		/// and each is forced with forceAllSolutions before the next starts: open the control
		/// block, optionally add the C# project reference, reset ProcFileGroup, optionally start
		/// the typer, run the per-file group check, translate each file, add extra target files,
		/// log, and return the FinishBlock result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// InitBlock on AdvanceControl receives (TranslateFilesTime FinishTime n), where n is
			// SegmentLength applied to RelativeFileNames. Later, ProveWithFlag calls AdvanceBlock
			// for each translated file, and this method ends with FinishBlock.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.InitBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply(env.lookupVariable(KnownSymbols.TranslateFilesTime).crossCons(env.lookupVariable(KnownSymbols.FinishTime).crossCons(env.lookupVariable(KnownSymbols.SegmentLength).apply(env.lookupVariable(KnownSymbols.RelativeFileNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t103;
			// A project reference is added only when GenerateCsharp is non-FALSE; otherwise t103
			// is just TRUE and nothing is added.
			if (env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable t102 = env.lookupVariable(KnownSymbols.AddProjectReference);
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound t101;
				// The one-element argument list holding MicrosoftCSharpName is built on first use
				// and cached in MigrationConstants.CompoundSlot19. Later runs reuse that same
				// Compound.
				if ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)MigrationConstants.CompoundSlot19 != (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)null)
					t101 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)MigrationConstants.CompoundSlot19;
				else
				{
					t101 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationConstants.MicrosoftCSharpName, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
					MigrationConstants.CompoundSlot19 = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)t101;
				}
				t103 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)t102.apply(t101, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
				t103 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			// The forced value is discarded; only the side effect of AddProjectReference matters
			// here.
			t103.forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(KnownSymbols.ProcFileGroup, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t118;
			// Typing gate, part one: the project's NoTyperFlag option must equal FalseText. Part
			// two: LocalTypingMode or GenerateAsp must be non-FALSE, because label 1 leads through
			// call to ResolveFalsyArgument, which tries GenerateAsp only when LocalTypingMode is
			// FALSE. The && short-circuits, so the mode lookup is skipped when the option differs.
			if ((env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((MigrationConstants.NoTyperFlag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((MigrationConstants.FalseText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[]
			{
				env,
				globals
			})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Inside the gate, t118 becomes TRUE only when SupportTypingAssessmentPredicate
				// returns FALSE. Any other answer keeps SetupAndRunQuery from running.
				if (env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable t136 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					t118 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)t136;
				}
				else
					t118 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
				t118 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			((t118.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : SetupAndRunQuery(env, globals)).forceAllSolutions();
			// Maps a fresh id-3 closure over RelativeFileNames; each name goes through
			// BuildLoneArgFrame and CheckMemberAndSucceed, which may run the typer on that file's
			// group. This pass finishes before the translation pass below starts.
			env.lookupVariable(KnownSymbols.MapSegment).apply(new SpecialFormClosure2(3, env, globals).crossCons(env.lookupVariable(KnownSymbols.RelativeFileNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Maps an id-4 closure with both AbsoluteFileNames and RelativeFileNames as arguments,
			// so each call is meant to receive an absolute name and its relative name.
			// BuildTwoArgFrame turns any call without exactly two values into a mismatch.
			env.lookupVariable(KnownSymbols.MapSegment).apply(new SpecialFormClosure2(4, env, globals).crossCons(env.lookupVariable(KnownSymbols.AbsoluteFileNames).crossCons(env.lookupVariable(KnownSymbols.RelativeFileNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// TargetPath here is the first argument bound by BuildThreeArgFrame.
			env.lookupVariable(KnownSymbols.AddExtraTargetFiles).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			env.lookupVariable(KnownSymbols.LogInformation).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Only the FinishBlock result is returned; every earlier step's result was forced and
			// then dropped.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.FinishBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Frame builder for id 4, feeding ProveWithFlag. Length() must be exactly 2, binding
		/// AbsoluteFileName and then RelativeFileName. For example, (a r) binds a and r, while (a)
		/// or (a r s) yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildTwoArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.AbsoluteFileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.RelativeFileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 4, translating one file. Migrator variables are reinitialised and
		/// ToPrintAWebclassPredicate is set back to FALSE before TranslateFile, so each file starts
		/// from those reset values. TargetPath is not an argument here; it comes from the
		/// RunRuleBody frame the closure was created in.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProveWithFlag(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(KnownSymbols.ReinitMigratorVars).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			env.setVariable(KnownSymbols.ToPrintAWebclassPredicate, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).forceAllSolutions();
			// TranslateFile receives (TargetPath, AbsoluteFileName with XText appended through
			// StringAppend, RelativeFileName).
			env.lookupVariable(KnownSymbols.TranslateFile).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons(env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.AbsoluteFileName).crossCons((MigrationConstants.XText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// Advances the control block opened by InitBlock in RunRuleBody, and this call's
			// result becomes the closure's result for the file.
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.AdvanceBlock, env.lookupVariable(KnownSymbols.AdvanceControl)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Frame builder for id 3: like BuildSingleArgFrame, it accepts exactly one element but
		/// binds it to RelativeFileName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLoneArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.RelativeFileName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 3, run once per relative file name. It repeats the typing gate from
		/// RunRuleBody, with label 3 leading through call to ResolveTruthyArgument, which gives the
		/// same LocalTypingMode-or-GenerateAsp answer. If those settings are unchanged between the
		/// two tests, ProcFileGroup is therefore read only when SetupAndRunQuery has replaced the
		/// empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckMemberAndSucceed(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable t168;
			if ((env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((MigrationConstants.NoTyperFlag).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((MigrationConstants.FalseText).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) && env.lookupVariable(KnownSymbols.LocalTypingMode).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]
			{
				env,
				globals
			})).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable t164;
				if (env.lookupVariable(KnownSymbols.SupportTypingAssessmentPredicate).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable t156 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					t164 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)t156;
				}
				else
					t164 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				// When the gate passes, t168 is GreaterSymbol applied to (GetFileGroupNumber of
				// RelativeFileName, GetCurrentGroup), both called on ProcFileGroup. A closed gate
				// or an assessment predicate returning non-FALSE gives FALSE instead.
				t168 = (t164.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(KnownSymbols.GreaterSymbol).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GetFileGroupNumber, env.lookupVariable(KnownSymbols.ProcFileGroup)).apply(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GetCurrentGroup, env.lookupVariable(KnownSymbols.ProcFileGroup)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
			}
			else
				t168 = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			// A FALSE t168, from either the gate or the comparison, returns TRUE so the mapping
			// over files carries on. A non-FALSE t168 hands the file to EvaluateAndAccumulate.
			return (t168.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : EvaluateAndAccumulate(env, globals);
		}
		/// <summary>
		/// Continuation for label 3, called with each value of LocalTypingMode. A symbolic value
		/// cannot be tested and raises UnknownErrorException. A non-FALSE value is returned as the
		/// answer, and FALSE moves on to the values of GenerateAsp through label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTruthyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
				2, new object[]
				{
					env,
					globals
				}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Continuation for label 2 on GenerateAsp values. It rejects symbolic values the same way;
		/// otherwise it returns the value itself, FALSE included, as the final answer of the or.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveTruthyArgumentDirect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return arg;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		/// <summary>
		/// Runs when CheckMemberAndSucceed's comparison is non-FALSE. Collect is called first, then
		/// UpdateCurrentGroup on ProcFileGroup, and finally the group that GetFileGroup returns for
		/// RelativeFileName is passed to TyperProcessFileGroup. Its result becomes the id-3
		/// closure's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAndAccumulate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env.lookupVariable(KnownSymbols.Collect).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.UpdateCurrentGroup, env.lookupVariable(KnownSymbols.ProcFileGroup)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.TyperProcessFileGroup).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GetFileGroup, env.lookupVariable(KnownSymbols.ProcFileGroup)).apply(env.lookupVariable(KnownSymbols.RelativeFileName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Continuation for label 1, used by the gate in RunRuleBody. It matches
		/// ResolveTruthyArgument except that GenerateAsp values go to label 0 instead of label 2.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalsyArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return env.lookupVariable(KnownSymbols.GenerateAsp).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 
				0, new object[]
				{
					env,
					globals
				}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0 counterpart of ResolveTruthyArgumentDirect: a symbolic value throws, and FALSE
		/// or any other constant is returned unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFalsyArgumentDirect(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if (arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Starts the typer and builds the file groups that CheckMemberAndSucceed compares against.
		/// Typer gets Init and then InitSynch. Next, ProcFileGroup is replaced by the object
		/// ProcessingFileGroupArrow returns, and GenerateFileGroups on that object receives the
		/// whole RelativeFileNames list. The per-file checks in RunRuleBody run only after this has
		/// returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SetupAndRunQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// crossAppend with nil passes the elements of TyperInitArgs as the argument list
			// itself, rather than wrapping the list as one argument the way crossCons would.
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.Init, env.lookupVariable(KnownSymbols.Typer)).apply(env.lookupVariable(KnownSymbols.TyperInitArgs).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.InitSynch, env.lookupVariable(KnownSymbols.Typer)).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
			// setVariable overwrites the ProcFileGroup binding that RunRuleBody defined as the
			// empty list.
			env.setVariable(KnownSymbols.ProcFileGroup, env.lookupVariable(KnownSymbols.ProcessingFileGroupArrow).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.GenerateFileGroups, env.lookupVariable(KnownSymbols.ProcFileGroup)).apply(env.lookupVariable(KnownSymbols.RelativeFileNames).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Body for id 0, which takes no arguments. When GenerateCsharp is non-FALSE, it maps an
		/// id-1 closure over the ImplementingMethodsToPreprocess member of InterfacesManager. The
		/// AddActivexPatchMappings result is returned whether or not that mapping ran.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartTopLevelQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.lookupVariable(KnownSymbols.MapSegment).apply(new SpecialFormClosure2(1, env, globals).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(KnownSymbols.ImplementingMethodsToPreprocess, env.lookupVariable(KnownSymbols.InterfacesManager)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
			return env.lookupVariable(KnownSymbols.AddActivexPatchMappings).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Frame builder for id 1: accepts exactly one element and binds it to XValue.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryArgFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.XValue, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
				return frame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for id 1: passes the bound XValue as the single argument to
		/// GenerateMappingForImplementingMethod and returns its result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnQueryResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(KnownSymbols.GenerateMappingForImplementingMethod).apply(env.lookupVariable(KnownSymbols.XValue).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Entry point for the GenericInternalFunction continuations created in this class. label
		/// picks the continuation, and state holds the Environment at index 0 and the Globals at
		/// index 1, matching the order of the object arrays built at each flatmap. Labels outside 0
		/// to 3 leave result null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch(label)
			{
			case 3:
				result = ResolveTruthyArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 2:
				result = ResolveTruthyArgumentDirect(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 1:
				result = ResolveFalsyArgument(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			case 0:
				result = ResolveFalsyArgumentDirect(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0], (Zenletia.Kablok.Runtime.evaluator.Globals)state[1]);
			break;
			}
			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result;
		}
		/// <summary>
		/// Selects which of the six bodies apply runs. It is set by the constructor and carried
		/// over by getcopy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Only env is passed to the base class, and apply reads it back as this.env.
		/// </summary>
		public SpecialFormClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
			: base(env)
		{
			this.closureid = cid;
		}
		/// <summary>
		/// Dispatches on closureid. Each case builds a frame from args, and if the frame is not
		/// theEmptyStream, the matching body runs in this.env adjoined with the frame, taken back
		/// out through getHead. Id 0 instead requires args to be nil and uses an empty PairFrame.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_258 = null;
			bool t1088;
			switch(this.closureid)
			{
				case 4:
				result_258 = BuildTwoArgFrame(args, this.env, globals);
				t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (t1088)
				{
					result = ProveWithFlag(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}

				break;
				case 3:
				result_258 = BuildLoneArgFrame(args, this.env, globals);
				t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (t1088)
				{
					result = CheckMemberAndSucceed(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}

				break;
				case 1:
				result_258 = BuildQueryArgFrame(args, this.env, globals);
				t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (t1088)
				{
					result = ReturnQueryResult(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}

				break;
				case 5:
				result_258 = BuildSingleArgFrame(args, this.env, globals);
				t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (t1088)
				{
					result = EvaluateNotForm(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}

				break;
				case 2:
				result_258 = BuildThreeArgFrame(args, this.env, globals);
				t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (t1088)
				{
					result = RunRuleBody(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}

				break;
				case 0:
				// Id 0 takes no arguments, so any non-nil args counts as a mismatch.
				t1088 = args != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
				if (!t1088)
				{
					result_258 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = StartTopLevelQuery(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)result_258.getHead()), globals);
				}
				else
				{
					result_258 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}

				break;
			}
			// Fallback after an argument mismatch, decided by exp. CallXOperator gives
			// theEmptyStream, meaning no result. Any other SymbolAtom is returned as the result,
			// and anything else raises OutOfTheLanguageException. For example, id 2 called with
			// two arguments fails Length() == 3 and ends up here.
			t1088 = result_258 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			if (!t1088)
			{
				t1088 = exp != KnownSymbols.CallXOperator;
				if (!t1088)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					t1088 = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!t1088)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}

				}

			}

			return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)result;
		}
		/// <summary>
		/// Makes a closure with the same id over the given environment, passing null for the
		/// Globals argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new SpecialFormClosure2(this.closureid, env, null);
		}
	}
}
