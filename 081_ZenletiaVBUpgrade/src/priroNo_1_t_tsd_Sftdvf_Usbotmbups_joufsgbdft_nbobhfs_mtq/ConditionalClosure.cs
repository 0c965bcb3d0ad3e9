/*
 * Implements the callable closures behind a set of interface-table operations. Each closure's
 * closureid picks one operation. apply matches the argument list into a frame of named bindings,
 * adjoins that frame to the captured environment, and runs a body that reads and writes shared
 * environment variables such as ImplementsTable, ImplementsIncluded and CurrentImplements.
 * ConditionalClosure tests whether a (class, interface) or (module, interface) pair is in
 * ImplementsTable, retrying with a resolved complete name or a short name when the first test
 * yields FALSE; it can also overwrite ImplementsTable or ImplementingMethodsToPreprocess.
 * SetClosure adds pairs or segments to those tables.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	/// <summary>
	/// Checks and updates the table of interfaces implemented by the classes being migrated.
	/// </summary>
	[System.Serializable]
	public class ConditionalClosure : ClosureAtom
	{
		/// <summary>
		/// Continuation labels handed to GenericInternalFunction and dispatched back through call;
		/// the two values must stay distinct.
		/// </summary>
		private const int ReduceConstantLabel = 0;
		private const int ReduceBranchLabel = 1;

		/// <summary>
		/// Selects which of the four bodies apply runs, 0 through 3; getcopy carries it into the
		/// copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// globals is accepted but not stored; only env reaches the base closure.
		/// </summary>
		public ConditionalClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Emptiness is reference identity with the shared empty-stream instance, which every
		/// extractor returns when its arguments don't match.
		/// </summary>
		private static bool IsEmpty(Flowable stream)
		{
			return object.ReferenceEquals(stream, KStream.theEmptyStream);
		}

		/// <summary>
		/// Requires exactly two arguments: (Foo IBar) binds ClassName to Foo and InterfaceName to
		/// IBar, while a list of one or three elements yields the empty stream.
		/// </summary>
		public Flowable ExtractBranches(Compound exp, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Builds the (ClassName, InterfaceName) pair with EPair and asks SegmentIncludes whether
		/// ImplementsTable holds it. Any head other than FALSE gives TRUE. A FALSE head defers to
		/// RunAlternative, whose result is returned as is.
		/// </summary>
		public Flowable TestCondition(Environment env, Globals globals)
		{
			var pair = env.lookupVariable(MigrationSymbols.EPair).apply(
				env.lookupVariable(MigrationSymbols.ClassName).crossCons(
					env.lookupVariable(MigrationSymbols.InterfaceName).crossCons((Flowable)Compound.nil)),
				null, globals);
			var included = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(
				pair.crossCons(env.lookupVariable(MigrationSymbols.ImplementsTable).crossCons((Flowable)Compound.nil)),
				null, globals);
			// Reference comparison, so a negative answer must be the Globals.FALSE instance
			// itself.
			if (object.ReferenceEquals(included.getHead(), Globals.FALSE))
			{
				return RunAlternative(env, globals);
			}
			return Globals.TRUE;
		}

		/// <summary>
		/// Turns the interface name into a marker with TypeMarker, then resolves it through
		/// GetCompleteNameSafe applied to SymbolTableGlobal, keeping only the first result.
		/// </summary>
		public Flowable RunAlternative(Environment env, Globals globals)
		{
			var marker = env.lookupVariable(MigrationSymbols.TypeMarker).apply(
				env.lookupVariable(MigrationSymbols.InterfaceName).crossCons((Flowable)Compound.nil),
				null, globals);
			Sexp completeName = MUtils.the_sexecuting(MigrationSymbols.GetCompleteNameSafe, env.lookupVariable(MigrationSymbols.SymbolTableGlobal))
				.apply(marker.crossCons((Flowable)Compound.nil), null, globals)
				.getHead();

			// RequireEqualConstant yields a frame only when the resolved name equals MissingName,
			// so an unresolved interface returns FALSE without a second table lookup.
			if (!IsEmpty(RequireEqualConstant(completeName, PairFrame.nil, env, globals)))
			{
				return Globals.FALSE;
			}

			Flowable bindings = BindResult(completeName, PairFrame.nil, env, globals);
			if (IsEmpty(bindings))
			{
				// Reached only if BindResult yields the empty stream.
				throw new OutOfTheLanguageException((Flowable)ClassSymbols.UnmatchedError);
			}

			// Adjoining the new frame makes CompleteName visible to the lookup below, while
			// ClassName still comes from the outer argument frame.
			env = env.adjoin((Frame)(object)bindings.getHead());
			var pair = env.lookupVariable(MigrationSymbols.EPair).apply(
				env.lookupVariable(MigrationSymbols.ClassName).crossCons(
					env.lookupVariable(MigrationSymbols.CompleteName).crossCons((Flowable)Compound.nil)),
				null, globals);
			// Unlike TestCondition, the membership stream is returned directly rather than reduced
			// to TRUE.
			return env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(
				pair.crossCons(env.lookupVariable(MigrationSymbols.ImplementsTable).crossCons((Flowable)Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Adds a CompleteName binding to the given frame and returns the extended frame; the
		/// caller passes the empty frame.
		/// </summary>
		public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(MigrationSymbols.CompleteName, (Flowable)expr));
			return cframe;
		}

		/// <summary>
		/// Acts as a match against the constant MissingName: on equalp the frame comes back
		/// unchanged, otherwise the empty stream signals failure.
		/// </summary>
		public Flowable RequireEqualConstant(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!expr.equalp((Sexp)ClassSymbols.MissingName))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Accepts exactly one argument: (IBar) binds InterfaceName to IBar, while an empty list or
		/// (IBar X) yields the empty stream.
		/// </summary>
		public Flowable ExtractOperand(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Defines FullInterfaceName and then ShortInterfaceName in the adjoined environment. The
		/// order matters because GetRightSide reads FullInterfaceName, and ReduceConditionalBranch
		/// later reads ShortInterfaceName from this same environment through the captured state.
		/// </summary>
		public Flowable ProcessTerms(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(MigrationSymbols.FullInterfaceName,
				env.lookupVariable(MigrationSymbols.GetFullInterfaceName).apply(
					env.lookupVariable(MigrationSymbols.InterfaceName).crossCons((Flowable)Compound.nil),
					null, globals))).forceAllSolutions();
			((Sexp)env.defineVariable(MigrationSymbols.ShortInterfaceName,
				env.lookupVariable(MigrationSymbols.GetRightSide).apply(
					env.lookupVariable(MigrationSymbols.FullInterfaceName).crossCons((Flowable)Compound.nil),
					null, globals))).forceAllSolutions();

			// First test uses the current module name paired with the full interface name.
			var pair = env.lookupVariable(MigrationSymbols.EPair).apply(
				env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(
					env.lookupVariable(MigrationSymbols.FullInterfaceName).crossCons((Flowable)Compound.nil)),
				null, globals);
			Flowable included = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(
				pair.crossCons(env.lookupVariable(MigrationSymbols.ImplementsTable).crossCons((Flowable)Compound.nil)),
				null, globals);
			// Each value of the membership stream is passed to ReduceConditionalBranch through
			// call. The state array must hold env then globals, the order call unpacks.
			return included.flatmap(new GenericInternalFunction(this, ReduceBranchLabel, new object[] { env, globals }));
		}

		/// <summary>
		/// A symbolic value cannot be treated as a constant and raises an error. Any non-FALSE
		/// value passes through unchanged. FALSE triggers a second test using the short interface
		/// name.
		/// </summary>
		public Flowable ReduceConditionalBranch(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (!object.ReferenceEquals(arg, Globals.FALSE))
			{
				return arg;
			}

			var pair = env.lookupVariable(MigrationSymbols.EPair).apply(
				env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(
					env.lookupVariable(MigrationSymbols.ShortInterfaceName).crossCons((Flowable)Compound.nil)),
				null, globals);
			Flowable included = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(
				pair.crossCons(env.lookupVariable(MigrationSymbols.ImplementsTable).crossCons((Flowable)Compound.nil)),
				null, globals);
			// Results of the short-name test are checked by ReduceConstantCondition through the
			// same call dispatch.
			return included.flatmap(new GenericInternalFunction(this, ReduceConstantLabel, new object[] { env, globals }));
		}

		/// <summary>
		/// Rejects symbolic results, returns FALSE as the Globals.FALSE instance, and passes every
		/// other value through.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new UnknownErrorException("Condition not reducible to constant");
			}
			if (object.ReferenceEquals(arg, Globals.FALSE))
			{
				return Globals.FALSE;
			}
			return arg;
		}

		/// <summary>
		/// Same single-argument shape as ExtractOperand, binding the value to Val instead.
		/// </summary>
		public Flowable ExtractFirstOperand(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.Val, (Flowable)exp.car));
			return frame;
		}

		public Flowable AssignFirstOperand(Environment env, Globals globals)
		{
			// Overwrites ImplementingMethodsToPreprocess with the single argument and returns the
			// result of setVariable.
			return env.setVariable(MigrationSymbols.ImplementingMethodsToPreprocess, env.lookupVariable(MigrationSymbols.Val));
		}

		/// <summary>
		/// Single-argument match that binds NewImplsTable for the table replacement in
		/// AssignSecondOperand.
		/// </summary>
		public Flowable ExtractSecondOperand(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.NewImplsTable, (Flowable)exp.car));
			return frame;
		}

		public Flowable AssignSecondOperand(Environment env, Globals globals)
		{
			// Replaces ImplementsTable wholesale with the argument, which later membership tests
			// in this closure read.
			return env.setVariable(MigrationSymbols.ImplementsTable, env.lookupVariable(MigrationSymbols.NewImplsTable));
		}

		/// <summary>
		/// Continuation entry for flatmap: state[0] is the environment and state[1] the globals, as
		/// packed in ProcessTerms and ReduceConditionalBranch. Other labels give null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Environment callEnv = (Environment)state[0];
			Globals callGlobals = (Globals)state[1];
			switch (label)
			{
				case ReduceBranchLabel:
					return ReduceConditionalBranch(arg, callEnv, callGlobals);
				case ReduceConstantLabel:
					return ReduceConstantCondition(arg, callEnv, callGlobals);
			}
			return null;
		}

		/// <summary>
		/// Runs the extractor chosen by closureid. Only when it matches is the head of its frame
		/// adjoined to the captured environment and the body run against that extended environment.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = ExtractBranches(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = TestCondition(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = ExtractOperand(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = ProcessTerms(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = ExtractFirstOperand(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = AssignFirstOperand(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = ExtractSecondOperand(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = AssignSecondOperand(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
			}

			// On a mismatch: CallXOperator gives the empty stream, a symbol expression is returned
			// unchanged, and anything else raises OutOfTheLanguageException.
			if (IsEmpty(bindings))
			{
				if (object.ReferenceEquals(exp, MigrationSymbols.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Rebinds the same operation to another environment; passing null globals is harmless
		/// since the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new ConditionalClosure(closureid, env, null);
		}
	}

	/// <summary>
	/// Records implemented interfaces and the segments that include them.
	/// </summary>
	[System.Serializable]
	public class SetClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which of the four bodies apply runs, 0 through 3.
		/// </summary>
		public int closureid = 0;

		public SetClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		private static bool IsEmpty(Flowable stream)
		{
			return object.ReferenceEquals(stream, KStream.theEmptyStream);
		}

		/// <summary>
		/// Same two-argument shape as in ConditionalClosure: (Foo IBar) binds ClassName and
		/// InterfaceName.
		/// </summary>
		public Flowable ExtractSetArguments(Compound exp, Environment env, Globals globals)
		{
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.ClassName, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(MigrationSymbols.InterfaceName, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Conses the (ClassName, InterfaceName) pair onto ImplementsTable with ConsSegment and
		/// stores the new table back, so later membership tests see the pair.
		/// </summary>
		public Flowable ComputeSetResult(Environment env, Globals globals)
		{
			var pair = env.lookupVariable(MigrationSymbols.EPair).apply(
				env.lookupVariable(MigrationSymbols.ClassName).crossCons(
					env.lookupVariable(MigrationSymbols.InterfaceName).crossCons((Flowable)Compound.nil)),
				null, globals);
			var table = env.lookupVariable(MigrationSymbols.ConsSegment).apply(
				pair.crossCons(env.lookupVariable(MigrationSymbols.ImplementsTable).crossCons((Flowable)Compound.nil)),
				null, globals);
			return env.setVariable(MigrationSymbols.ImplementsTable, table);
		}

		/// <summary>
		/// Single-argument match binding Impl; an empty list or two or more arguments yields the
		/// empty stream.
		/// </summary>
		public Flowable ExtractTargetName(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.Impl, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Wraps Impl with Segment and merges it into ImplementsIncluded with SegmentUnion, storing
		/// the union back.
		/// </summary>
		public Flowable ApplyDefinition(Environment env, Globals globals)
		{
			var segment = env.lookupVariable(MigrationSymbols.Segment).apply(
				env.lookupVariable(MigrationSymbols.Impl).crossCons((Flowable)Compound.nil),
				null, globals);
			var union = env.lookupVariable(MigrationSymbols.SegmentUnion).apply(
				segment.crossCons(env.lookupVariable(MigrationSymbols.ImplementsIncluded).crossCons((Flowable)Compound.nil)),
				null, globals);
			return env.setVariable(MigrationSymbols.ImplementsIncluded, union);
		}

		/// <summary>
		/// Binds Impls; the body AssignTarget replaces ImplementsIncluded with it.
		/// </summary>
		public Flowable ExtractTarget(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.Impls, (Flowable)exp.car));
			return frame;
		}

		public Flowable AssignTarget(Environment env, Globals globals)
		{
			// Replaces ImplementsIncluded outright, whereas ApplyDefinition merges into it.
			return env.setVariable(MigrationSymbols.ImplementsIncluded, env.lookupVariable(MigrationSymbols.Impls));
		}

		/// <summary>
		/// Same match as ExtractTarget; the difference lies in ComputeValueResult.
		/// </summary>
		public Flowable ExtractValue(Compound exp, Environment env, Globals globals)
		{
			if (object.ReferenceEquals(exp, Compound.nil) || !object.ReferenceEquals(exp.cdr, Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			Frame frame = PairFrame.nil;
			frame = frame.addBinding(new Binding(MigrationSymbols.Impls, (Flowable)exp.car));
			return frame;
		}

		/// <summary>
		/// Conses Impls onto CurrentImplements with ConsSegment and stores the result back.
		/// </summary>
		public Flowable ComputeValueResult(Environment env, Globals globals)
		{
			var current = env.lookupVariable(MigrationSymbols.ConsSegment).apply(
				env.lookupVariable(MigrationSymbols.Impls).crossCons(
					env.lookupVariable(MigrationSymbols.CurrentImplements).crossCons((Flowable)Compound.nil)),
				null, globals);
			return env.setVariable(MigrationSymbols.CurrentImplements, current);
		}

		/// <summary>
		/// Uses the same dispatch as ConditionalClosure.apply: match by closureid, adjoin the
		/// frame's head, then run the body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = ExtractSetArguments(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = ComputeSetResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = ExtractTargetName(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = ApplyDefinition(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 1:
					bindings = ExtractTarget(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = AssignTarget(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = ExtractValue(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = ComputeValueResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
			}

			// Mismatch handling: CallXOperator gives the empty stream, a symbol is echoed back,
			// and anything else raises OutOfTheLanguageException.
			if (IsEmpty(bindings))
			{
				if (object.ReferenceEquals(exp, MigrationSymbols.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the operation id onto a new environment, passing null globals, which the
		/// constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SetClosure(closureid, env, null);
		}
	}
}
