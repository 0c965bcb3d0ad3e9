/*
 * Runs a preprocessing pass over reference library lists and projects through seven closures that
 * share one class and are told apart by an integer id. apply checks the arguments against the
 * arity of that id and binds them by name in a frame adjoined to the captured environment. It then
 * runs the body for that id, which looks up each operation in the environment and forces
 * intermediate results in statement order. Bodies create further closures of this class over their
 * adjoined environment, so ids 2 and 3, made inside id 1, read Prj from id 1's frame. The
 * short-circuit or-tests over segment lengths come back through call via GenericInternalFunction
 * labels 0 to 3.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Constants = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_OfxJoefy_mtq.Constants;
	/// <summary>
	/// A closure atom whose behaviour is fixed by closureid; the captured environment passed to the
	/// base constructor is what every body adjoins its argument frame to.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects both the argument pattern and the body in apply; ids 0 to 6 have cases, and
		/// getcopy carries the id over to the copy.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; bodies receive globals again on each apply.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Each case binds the arguments first and runs its body only if the binding gave a frame;
		/// a failed binding leaves _frame as the empty stream, which the check after the switch
		/// handles.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable _result = null;
			Flowable _frame = null;
			switch (closureid)
			{
				case 6: 
					_frame = BindSingleOperandA(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = ApplyRebuiltOperand(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
				case 5: 
					_frame = BindSingleOperandB(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = RunSequenceRules(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
				case 3: 
					_frame = BindTwoOperandsB(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = RunAssignmentStep(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
				case 2: 
					// Id 2 takes no arguments, so instead of a binder it accepts only Compound.nil
					// and adjoins the empty PairFrame.nil; the body then finds Prj in the
					// environment captured from the id 1 closure that created it.
					if ((args == Compound.nil))
					{
						_frame = PairFrame.nil;
						_result = RunSetupSequence(env.adjoin((Frame) _frame.getHead()), globals);
					}
					else
					{
						_frame = KStream.theEmptyStream;
					}
					break;
				case 1: 
					_frame = BindSingleOperandC(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = RunPairedTests(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
				case 4: 
					_frame = BindTwoOperands(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = RunConditionalProgram(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
				case 0: 
					_frame = BindThreeOperands(args, env, globals);
					if ((_frame != KStream.theEmptyStream))
					{
						_result = RunDefinitionForm(env.adjoin((Frame) _frame.getHead()), globals);
					}
					break;
			}
			// Arity mismatch: when exp is CallxOperator the result is the empty stream (no
			// solutions); a symbol exp is returned as itself; any other exp raises
			// OutOfTheLanguageException.
			if ((_frame == KStream.theEmptyStream))
			{
				if ((exp == Symbols.CallxOperator))
				{
					_result = KStream.theEmptyStream;
				}
				else
				{
					if (exp is SymbolAtom)
					{
						_result = exp;
					}
					else
					{
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return _result;
		}
		/// <summary>
		/// Same id, new environment; null globals is fine because the constructor ignores that
		/// argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
		/// <summary>
		/// Used by id 4: succeeds only for exactly two arguments, e.g. (a b) binds
		/// ReferenceLibraries to a and InReferenceLibraries to b; (a) or (a b c) yield the empty
		/// stream.
		/// </summary>
		public Flowable BindTwoOperands(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(Symbols.ReferenceLibraries, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.InReferenceLibraries, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 4. It first stores in MultiProjectsActivated whether either library list is
		/// longer than SegmentLengthLimit. If ReferenceLibraries is a segment, ResolveTrueBranch
		/// runs; the conditional operator evaluates only the chosen branch, so a FALSE IsSegment
		/// skips it entirely. If InReferenceLibraries is a segment, an id 6 closure is mapped over
		/// it. Then all projects are processed and the four solution-level loads run; the result is
		/// always nil.
		/// </summary>
		public Flowable RunConditionalProgram(Environment env, Globals globals)
		{
			// The GreaterThan result for ReferenceLibraries is flat-mapped through label 3; for
			// example TRUE is kept as is, while FALSE triggers the same comparison for
			// InReferenceLibraries, giving a lazy or.
			env.setVariable(Symbols.MultiProjectsActivated, env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil), null, globals).crossCons(Constants.SegmentLengthLimit.crossCons(Compound.nil)), null, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 3, new object[]{env, globals}))).forceAllSolutions();
			(env.lookupVariable(Symbols.IsSegment).apply(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?Globals.TRUE:ResolveTrueBranch(env, globals)).forceAllSolutions();
			(env.lookupVariable(Symbols.IsSegment).apply(env.lookupVariable(Symbols.InReferenceLibraries).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?Globals.TRUE:env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure(6, env, globals).crossCons(env.lookupVariable(Symbols.InReferenceLibraries).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// Runs only after both segment branches above have been forced, so every project
			// loaded by the id 5 and id 6 mappings is in place before the all-projects step.
			env.lookupVariable(Symbols.PpinfoApplyAllProjects).apply(Compound.nil, null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadNativeVarRenamings).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadSharedFilesBridgeData).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadArrayDimensionUsage).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadControlArrayInfo).apply(env.lookupVariable(Symbols.SolutionPreprocessPath).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Used by id 6: exactly one argument, checked as non-nil with a nil tail; (p) binds Prj to
		/// p, while () and (p q) fail.
		/// </summary>
		public Flowable BindSingleOperandA(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.Prj, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 6: only interface information is loaded for each in-reference project, unlike
		/// the full sequence of id 5.
		/// </summary>
		public Flowable ApplyRebuiltOperand(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.LoadInterfacesInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Chosen when ReferenceLibraries is a segment: loads each project's data through id 5
		/// closures, then loads typing info from CurrentPrjPreProcessPath with TRUE as the second
		/// argument.
		/// </summary>
		public Flowable ResolveTrueBranch(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure(5, env, globals).crossCons(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.LoadTypingInfo).apply(env.lookupVariable(Symbols.CurrentPrjPreProcessPath).crossCons(Globals.TRUE.crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Used by id 5, with the same one-argument rule as BindSingleOperandA.
		/// </summary>
		public Flowable BindSingleOperandB(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.Prj, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 5: seven loads for one project in fixed order; typing info here gets FALSE as
		/// its flag, in contrast with the TRUE used by ResolveTrueBranch. The last load's result is
		/// returned unforced, for the caller to force.
		/// </summary>
		public Flowable RunSequenceRules(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.LoadInterfacesInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadPublicClasses).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadProjectBinaryName).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadTypingInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Globals.FALSE.crossCons(Compound.nil)), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadEnumsQualificationInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadComponentServerInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.LoadUserDefinedEvents).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Label 3, the second half of the or in RunConditionalProgram: a symbolic condition cannot
		/// be decided and throws, FALSE moves on to test InReferenceLibraries against the limit,
		/// and any other value is the answer.
		/// </summary>
		public Flowable ReduceNonFalseArg(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			// The second comparison is flat-mapped through label 2, so its result is checked for
			// being symbolic too.
			if ((arg == Globals.FALSE))
			{
				return env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.InReferenceLibraries).crossCons(Compound.nil), null, globals).crossCons(Constants.SegmentLengthLimit.crossCons(Compound.nil)), null, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 2, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 2: rejects a symbolic value; otherwise both branches give the same value as arg,
		/// so its role is the check.
		/// </summary>
		public Flowable KeepArgOrFalse(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Used by id 0: exactly three arguments, bound in order to ReferenceLibraries,
		/// InReferenceLibraries and TargetDirectoryName.
		/// </summary>
		public Flowable BindThreeOperands(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 3))
			{
				frame = frame.addBinding(new Binding(Symbols.ReferenceLibraries, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.InReferenceLibraries, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.TargetDirectoryName, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 0. It sets MultiProjectsActivated with the same or-test, using labels 1 and
		/// 0. If ReferenceLibraries is a segment and AssignOp on its length and the limit gives
		/// FALSE, an id 1 closure is mapped over it; if AssignOp is not FALSE,
		/// ClearPpinfoTypesTables runs instead. The nested conditional groups to the right, so a
		/// non-segment list skips both. Constants and byref info are then processed for
		/// TargetDirectoryName, and user hints are loaded.
		/// </summary>
		public Flowable RunDefinitionForm(Environment env, Globals globals)
		{
			env.setVariable(Symbols.MultiProjectsActivated, env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil), null, globals).crossCons(Constants.SegmentLengthLimit.crossCons(Compound.nil)), null, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 1, new object[]{env, globals}))).forceAllSolutions();
			(env.lookupVariable(Symbols.IsSegment).apply(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?Globals.TRUE:env.lookupVariable(Symbols.AssignOp).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil), null, globals).crossCons(Constants.SegmentLengthLimit.crossCons(Compound.nil)), null, globals).getHead() == Globals.FALSE?env.lookupVariable(Symbols.MapSegment).apply(new SpecialFormClosure(1, env, globals).crossCons(env.lookupVariable(Symbols.ReferenceLibraries).crossCons(Compound.nil)), null, globals):env.lookupVariable(Symbols.ClearPpinfoTypesTables).apply(Compound.nil, null, globals)).forceAllSolutions();
			// TargetDirectoryName comes from the third argument bound by BindThreeOperands.
			env.lookupVariable(Symbols.PpinfoConstantsProcessInfoAndGetResults).apply(env.lookupVariable(Symbols.TargetDirectoryName).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.PpinfoByrefProcessInfoAndGetResults).apply(env.lookupVariable(Symbols.TargetDirectoryName).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadUserHints).apply(Compound.nil, null, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Used by id 1, with the same one-argument rule; the Prj it binds is the one read by the
		/// id 2 and id 3 closures made in RunPairedTests.
		/// </summary>
		public Flowable BindSingleOperandC(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
			{
				frame = frame.addBinding(new Binding(Symbols.Prj, exp.car));
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of id 1: TryCatch receives an id 2 closure as the body and an id 3 closure as the
		/// handler, both made over this adjoined environment so they can read Prj.
		/// </summary>
		public Flowable RunPairedTests(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.TryCatch).apply(new SpecialFormClosure(2, env, globals).crossCons(new SpecialFormClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Used by id 3, the handler: expects exactly two arguments, bound as ExceptionMessage and
		/// StackTrace, neither of which the body uses.
		/// </summary>
		public Flowable BindTwoOperandsB(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if ((exp.Length() == 2))
			{
				frame = frame.addBinding(new Binding(Symbols.ExceptionMessage, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Binding(Symbols.StackTrace, exp.car));
				exp = exp.cdr;
				return frame;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Logs LoadProjectInfoErrorMessage joined with Prj at error level and returns nil.
		/// </summary>
		public Flowable RunAssignmentStep(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.Logmessage).apply(env.lookupVariable(Symbols.StringAppend).apply(Constants.LoadProjectInfoErrorMessage.crossCons(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.VbLogLevelError).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			return Compound.nil;
		}
		/// <summary>
		/// Body of id 2: loads mappings, indexers and user control property maps for the Prj bound
		/// by the enclosing id 1 frame.
		/// </summary>
		public Flowable RunSetupSequence(Environment env, Globals globals)
		{
			env.lookupVariable(Symbols.LoadMappingsInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			env.lookupVariable(Symbols.LoadIndexersInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals).forceAllSolutions();
			return env.lookupVariable(Symbols.LoadUcPropertiesMapsInfo).apply(env.lookupVariable(Symbols.Prj).crossCons(Compound.nil), null, globals);
		}
		/// <summary>
		/// Label 1, the same lazy or as label 3 but for RunDefinitionForm; its FALSE branch
		/// continues through label 0.
		/// </summary>
		public Flowable ReduceNonFalseArgAlt(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg == Globals.FALSE))
			{
				return env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.InReferenceLibraries).crossCons(Compound.nil), null, globals).crossCons(Constants.SegmentLengthLimit.crossCons(Compound.nil)), null, globals).flatmap((InternalFunction) new GenericInternalFunction(this, 0, new object[]{env, globals}));
			}
			else
			{
				return arg;
			}
		}
		/// <summary>
		/// Label 0: same check as label 2 with the test inverted; any non-symbolic arg comes back
		/// as the same value.
		/// </summary>
		public Flowable KeepArgOrFalseAlt(Sexp arg, Environment env, Globals globals)
		{
			if ((arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if ((arg != Globals.FALSE))
			{
				return arg;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Entry point for GenericInternalFunction: label picks the continuation, state holds the
		/// environment at index 0 and globals at index 1, as packed by the flatmap calls.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable _result = null;
			switch (label)
			{
				case 3: 
					_result = ReduceNonFalseArg(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 2: 
					_result = KeepArgOrFalse(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 1: 
					_result = ReduceNonFalseArgAlt(arg, (Environment) state[0], (Globals) state[1]);
					break;
				case 0: 
					_result = KeepArgOrFalseAlt(arg, (Environment) state[0], (Globals) state[1]);
					break;
			}
			return _result;
		}
	}
}
