/*
 * Implements a family of compiled closures selected by an integer id. apply checks the call's
 * arguments, binds them into a new frame over the captured environment, and then runs the body
 * method for that id. Id 2 is the entry body: it copies its ten parameters into environment
 * variables and decides whether preprocessed type information should be loaded. It also creates
 * closures with ids 3 and 4 over the same environment, to collect module names and to load rule
 * files. Ids 0, 1 and 5 take no arguments and evaluate typer commands in the typer environment.
 * The bodies pass state to each other only through variables in the shared environment, such as
 * the accumulator SymbolS.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[System.Serializable]
	public class SpecialFormAtom : ClosureAtom
	{
		/// <summary>
		/// Selects the body that apply runs; only ids 0 to 5 have cases, and getcopy carries the id
		/// over unchanged.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only the id and the captured environment are kept.
		/// </summary>
		public SpecialFormAtom(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;

		}
		/// <summary>
		/// Binding results use KStream.theEmptyStream to signal failure: an arity mismatch leaves
		/// the body unrun and falls through to the check after the switch. Each successful bind
		/// adjoins its frame to the captured env, not to the caller's environment, so the body sees
		/// its parameters layered over the definition-time scope.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable rto = null;
			Flowable adjoinresult = null;
			bool bvrb;
			switch (closureid)
			{
				case 4 :
					adjoinresult = BindSingleArgument(args, env, globals);
					if (!(adjoinresult == KStream.theEmptyStream))
					{
						rto = ChainCall(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
				break;
				case 3 :
					adjoinresult = BindTwoParameters(args, env, globals);
					if (!(adjoinresult == KStream.theEmptyStream))
					{
						rto = UpdateAccumulator(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
				break;
				case 5 :
					// Ids 5, 1 and 0 take no arguments: only a nil argument list runs the body,
					// with an empty frame adjoined. Any argument makes the call fail the same way
					// a wrong arity does.
					bvrb = !(args == Compound.nil);
					if (!bvrb)
					{
						adjoinresult = PairFrame.nil;
						rto = EvaluateListCall(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
					else
					{
						adjoinresult = KStream.theEmptyStream;
					}
				break;
				case 2 :
					adjoinresult = BindTenParameters(args, env, globals);
					if (!(adjoinresult == KStream.theEmptyStream))
					{
						rto = RunMainBody(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
				break;
				case 1 :
					bvrb = !(args == Compound.nil);
					if (!bvrb)
					{
						adjoinresult = PairFrame.nil;
						rto = DefineNamedCalls(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
					else
					{
						adjoinresult = KStream.theEmptyStream;
					}
				break;
				case 0 :
					bvrb = !(args == Compound.nil);
					if (!bvrb)
					{
						adjoinresult = PairFrame.nil;
						rto = InvokeSimpleCall(env.adjoin((Frame) adjoinresult.getHead()), globals);
					}
					else
					{
						adjoinresult = KStream.theEmptyStream;
					}
				break;
			}

			// When binding fails, the result depends on exp: the CallXOperator symbol yields the
			// empty stream, any other symbol is returned as it is, and anything else raises
			// OutOfTheLanguageException. When binding succeeds, rto keeps the body's result.
			bvrb = !(adjoinresult == KStream.theEmptyStream);
			if (!bvrb)
			{
				bvrb = !(exp == SymbolCatalog.CallXOperator);
				if (!bvrb)
				{
					rto = KStream.theEmptyStream;
				}
				else
				{
					bvrb = !(exp is SymbolAtom);
					if (!bvrb)
					{
						rto = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return rto;

		}

		/// <summary>
		/// Produces a closure with the same id over another environment, so the copy does not share
		/// the captured scope.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormAtom(closureid, env, null);
		}

		/// <summary>
		/// Body for id 5: evaluates the expression (TyperProjectScopeAddBinding), passing the typer
		/// environment as the second argument to Eval.
		/// </summary>
		public Flowable EvaluateListCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.TyperProjectScopeAddBinding, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Accepts exactly ten arguments and binds them in order, the first to SourceDir and the
		/// last to TyperRulesFiles; any other count returns the empty stream. RunMainBody reads
		/// these names, so reordering the bindings changes which value each later step sees.
		/// </summary>
		public Flowable BindTenParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 10)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SourceDir, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TargetDir, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.ProjectNameAlt, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TmpDirArg, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.SourceFilesArg, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.SupportAssessing, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.IsCorrect, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.CurrentPrjPreProcessPathAlt, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.PreProcessingPhase, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.TyperRulesFiles, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 2. Each setVariable result is forced with forceAllSolutions, so the
		/// assignment takes effect before the next statement reads it.
		/// </summary>
		public Flowable RunMainBody(Environment env, Globals globals)
		{
			env.setVariable(SymbolCatalog.Source, env.lookupVariable(SymbolCatalog.SourceDir)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TargetDirAlt, env.lookupVariable(SymbolCatalog.TargetDir)).forceAllSolutions();
			env.setVariable(SymbolCatalog.Project, env.lookupVariable(SymbolCatalog.ProjectNameAlt)).forceAllSolutions();
			env.setVariable(SymbolCatalog.TmpDir, env.lookupVariable(SymbolCatalog.TmpDirArg)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SourceFiles, env.lookupVariable(SymbolCatalog.SourceFilesArg)).forceAllSolutions();
			env.setVariable(SymbolCatalog.SupportAssessingAlt, env.lookupVariable(SymbolCatalog.SupportAssessing)).forceAllSolutions();
			env.setVariable(SymbolCatalog.CorrectTypes, env.lookupVariable(SymbolCatalog.IsCorrect)).forceAllSolutions();
			// The preprocess file name is the preprocess path string-appended with
			// TyperConstants.TypesTableFileName.
			env.setVariable(SymbolCatalog.CurrentPrjPreProcessFile, env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessPathAlt).crossCons(TyperConstants.TypesTableFileName.crossCons(Compound.nil)), null, globals)).forceAllSolutions();

			Flowable notPreProcessing;
			if (env.lookupVariable(SymbolCatalog.PreProcessingPhase).getHead() != Globals.FALSE)
			{
				notPreProcessing = Globals.FALSE;
			}
			else
			{
				notPreProcessing = Globals.TRUE;
			}

			Flowable loadInfo;
			// LoadPreProcessInfo ends up true only when three conditions hold: the preprocessing
			// phase flag is false, ProbeFile returns a non-false head for the preprocess file, and
			// LocalTypingMode is false. For example, with preprocessing off and the file present
			// but local typing on, it is false.
			if (notPreProcessing.getHead() != Globals.FALSE)
			{
				if (env.lookupVariable(SymbolCatalog.ProbeFile).apply(env.lookupVariable(SymbolCatalog.CurrentPrjPreProcessFile).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
				{
					if (env.lookupVariable(SymbolCatalog.LocalTypingMode).getHead() != Globals.FALSE)
					{
						loadInfo = Globals.FALSE;
					}
					else
					{
						loadInfo = Globals.TRUE;
					}
				}
				else
				{
					loadInfo = Globals.FALSE;
				}
			}
			else
			{
				loadInfo = Globals.FALSE;
			}
			env.setVariable(SymbolCatalog.LoadPreProcessInfo, loadInfo).forceAllSolutions();

			((Sexp)env.defineVariable(SymbolCatalog.SymbolS, env.lookupVariable(SymbolCatalog.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
			// SymbolS starts as an empty Segment. MapHash calls an id 3 closure over FileNames2,
			// and each call conses its second argument onto SymbolS. Consing builds the list
			// backwards, so the next line reverses it before it is handed to SetListModuleNames.
			env.lookupVariable(SymbolCatalog.MapHash).apply(new SpecialFormAtom(3, env, globals).crossCons(env.lookupVariable(SymbolCatalog.FileNames2).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.setVariable(SymbolCatalog.SymbolS, env.lookupVariable(SymbolCatalog.SegmentReverse).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Compound.nil), null, globals)).forceAllSolutions();
			// These Eval calls configure the typer environment in a fixed order: module names,
			// project name, tmp dir, then library scope and project scope.
			env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetListModuleNames).apply(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetTyperProjectName).apply(env.lookupVariable(SymbolCatalog.Project).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Eval).apply(env.lookupVariable(SymbolCatalog.SetTyperTmpdir).apply(env.lookupVariable(SymbolCatalog.TmpDir).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.SetTyperLibraryScope, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.SetTyperProjectScope, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// Each entry of TyperRulesFiles goes to an id 4 closure, which accepts exactly one
			// argument per call.
			env.lookupVariable(SymbolCatalog.MapSegment).apply(new SpecialFormAtom(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperRulesFiles).crossCons(Compound.nil)), null, globals).forceAllSolutions();

			Flowable skipLoading;
			if (env.lookupVariable(SymbolCatalog.LoadPreProcessInfo).getHead() != Globals.FALSE)
			{
				skipLoading = Globals.FALSE;
			}
			else
			{
				skipLoading = Globals.TRUE;
			}

			// When LoadPreProcessInfo is true, the body stops here with TRUE; EvaluateTail runs
			// only when it is false.
			if (skipLoading.getHead() == Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return EvaluateTail(env, globals);
			}
		}

		/// <summary>
		/// Continues RunMainBody in the same environment: runs Init, then GetDbTypeInfo on
		/// SourceDir. It then returns TRUE, or, when Asp yields a non-false head, the result of
		/// GetGlobalModules on SourceDir.
		/// </summary>
		public Flowable EvaluateTail(Environment env, Globals globals)
		{
			// Both branches pass Init a segment of globals, a segment of LibraryGlobals and the
			// typer environment. Only the first argument differs: it holds LibraryGlobals alone
			// when LocalTypingMode is false, and UserGlobals followed by LibraryGlobals otherwise.
			if (env.lookupVariable(SymbolCatalog.LocalTypingMode).getHead() == Globals.FALSE)
			{
				MUtils.the_sexecuting(SymbolCatalog.Init, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			}
			else
			{
				MUtils.the_sexecuting(SymbolCatalog.Init, env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.UserGlobals).crossCons(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.LibraryGlobals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil))), null, globals).forceAllSolutions();
			}
			env.lookupVariable(SymbolCatalog.GetDbTypeInfo).apply(env.lookupVariable(SymbolCatalog.SourceDir).crossCons(Compound.nil), null, globals).forceAllSolutions();

			if (env.lookupVariable(SymbolCatalog.Asp).apply(Compound.nil, null, globals).getHead() == Globals.FALSE)
			{
				return Globals.TRUE;
			}
			else
			{
				return env.lookupVariable(SymbolCatalog.GetGlobalModules).apply(env.lookupVariable(SymbolCatalog.SourceDir).crossCons(Compound.nil), null, globals);
			}
		}

		/// <summary>
		/// Succeeds only for a one-element list: nil, or a list with a non-nil tail, returns the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (!(Compound.nil == exp || !(exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.TyperRuleFile, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 4: appends ExtensibilityRulesTag to the bound rule file name and passes the
		/// result, with the typer environment, to LoadCompiled.
		/// </summary>
		public Flowable ChainCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.LoadCompiled).apply(env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.TyperRuleFile).crossCons(TyperConstants.ExtensibilityRulesTag.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Binds exactly two arguments, in order, to SymbolX and SymbolY; any other count returns
		/// the empty stream.
		/// </summary>
		public Flowable BindTwoParameters(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Binding(SymbolCatalog.SymbolX, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(SymbolCatalog.SymbolY, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Body for id 3: replaces SymbolS with ConsSegment of SymbolY and the current SymbolS.
		/// SymbolS is not bound in the adjoined frame, so the update reaches the SymbolS defined by
		/// RunMainBody, and successive calls accumulate. For example, calls whose Y values are a
		/// and then b leave SymbolS as (b a).
		/// </summary>
		public Flowable UpdateAccumulator(Environment env, Globals globals)
		{
			return env.setVariable(SymbolCatalog.SymbolS, env.lookupVariable(SymbolCatalog.ConsSegment).apply(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(env.lookupVariable(SymbolCatalog.SymbolS).crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Body for id 1: evaluates CleanTyperAfterFile and forces it to completion first, then
		/// returns the result of evaluating SetTyperProjectScope.
		/// </summary>
		public Flowable DefineNamedCalls(Environment env, Globals globals)
		{
			env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.CleanTyperAfterFile, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.SetTyperProjectScope, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Body for id 0: returns the result of evaluating (CleanTyper) in the typer environment.
		/// </summary>
		public Flowable InvokeSimpleCall(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.Eval).apply(new Compound(SymbolCatalog.CleanTyper, Compound.nil).crossCons(env.lookupVariable(SymbolCatalog.TyperEnv).crossCons(Compound.nil)), null, globals);
		}
	}

}
