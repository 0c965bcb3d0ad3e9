/*
 * Binds parts of a matched expression into frames, filters match results by a looked-up value, and
 * dispatches closure calls by number. A frame stream is a Flowable, and KStream.theEmptyStream
 * stands for no solution. `apply` picks a binder and a body by `closureid`, then runs the body in
 * `env` extended with the bound frame. `call` is the continuation entry that
 * GenericInternalFunction objects reach with a label and captured state; `ExpandMatches` and
 * `apply` create such objects with labels 0, 22, 24, 37 and 38, and the other labels route to the
 * matching helper methods.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
public partial class AmbClosureAtom : ClosureAtom
{
	/// <summary>
	/// Chooses which branch of `apply` runs. It is set once by the constructor and defaults to 0.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// Only `env` is kept, through the base constructor; `globals` is not stored.
	/// </summary>
	public AmbClosureAtom(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}

	/// <summary>
	/// Passes `exp` as both arguments; `BindSegmentFrame` does not read its `iseg` parameter.
	/// </summary>
	public Flowable BindSegment(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindSegmentFrame(exp, exp, cframe, env, globals);
	}

	public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Binds DeclsAtom to a SegmentAtom built from `exp` with Compound.nil as the end. The
		// result is whatever `addBinding` returns for the frame.
		return cframe.addBinding(new Binding(Symbols.DeclsAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}

	/// <summary>
	/// An empty input gives an empty output. Otherwise the value of GenerateCsharpAtom is looked up
	/// with the match frame in scope and decides whether `matchresult` survives.
	/// </summary>
	public Flowable ExpandMatches(Flowable matchresult, Environment env, Globals globals)
	{
		if (matchresult == KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		// A non-empty `matchresult` must be a Frame, or this cast throws.
		Flowable result = LookupMatchVariable(env.adjoin((Frame)matchresult), globals);
		if (result == KStream.theEmptyStream)
		{
			return KStream.theEmptyStream;
		}
		// Several values are filtered one by one through label 0 of `call`. There, each non-FALSE
		// value yields `matchresult` and each FALSE yields nothing. For example, the values (TRUE,
		// FALSE, TRUE) give `matchresult` twice.
		if (!result.isSingletonStream())
		{
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));
		}
		// A single FALSE value rejects the match. Any other single value keeps `matchresult`
		// unchanged.
		if (result == Globals.FALSE)
		{
			return KStream.theEmptyStream;
		}
		return matchresult;
	}

	public Flowable LookupMatchVariable(Environment env, Globals globals)
	{
		// The lookup uses the caller's environment, which `ExpandMatches` has extended with the
		// match frame.
		return env.lookupVariable(Symbols.GenerateCsharpAtom);
	}

	public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// Reassigning `cframe` only changes the local parameter. The caller sees the new frame
		// only through the return value.
		cframe = cframe.addBinding(new Binding(Symbols.NamespaceAtom, (Flowable)exp));
		return cframe;
	}

	public Flowable BindFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
	{
		// A null from the functor check means the expression did not pass, and the binding fails
		// with an empty stream.
		exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentImportsAtom);
		if (exp != null)
		{
			// Only the `cdr` of the checked expression, everything after its first element, is
			// bound.
			return BindRest(((Compound)exp).cdr, cframe, env, globals);
		}
		return KStream.theEmptyStream;
	}

	public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
	{
		return BindRestFrame(exp, exp, cframe, env, globals);
	}

	public Flowable BindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{
		// Same shape as `BindSegmentFrame`, but the binding goes under CurImportsAtom; `iseg` is
		// again unused.
		return cframe.addBinding(new Binding(Symbols.CurImportsAtom, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
	}

	/// <summary>
	/// `label` selects the step, `state` holds the values captured when the continuation was
	/// created, and `arg` is the current stream element. A label that is not listed leaves `result`
	/// null.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{
		Flowable result = null;
		switch (label)
		{
			case 0:
			case 5:
			case 6:
			case 14:
				// These labels act as a filter. FALSE drops the element; anything else is replaced
				// by the captured `state[0]`.
				if (arg == Globals.FALSE)
				{
					return KStream.theEmptyStream;
				}
				result = (Flowable)state[0];
				break;
			case 1:
				// Most labels treat `arg` as the frame and take the expression, environment and
				// globals from `state[0]`, `state[1]` and `state[2]`.
				result = BindSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 2:
				result = EvaluateSingleOperand((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 3:
				result = EvaluateSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 4:
				result = SequenceRestAlt((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 7:
				result = BindAlternative((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 8:
				result = MatchAlternativeHead((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 9:
				result = MatchAlternative((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 10:
				// Loop labels such as this one ignore `arg`. They take five state entries and
				// advance one element by passing the `cdr` of `state[0]`.
				result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 11:
				result = BindLiteral((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 12:
				result = BindSegmentTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 13:
				result = MatchSegmentElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 15:
				result = BindRest2((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 16:
				result = MatchItems((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 17:
				result = MatchElements(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 18:
				result = BindValue((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 19:
				result = EvaluateSegmentList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 20:
				result = EvaluateSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 21:
				result = EvaluateHeadArgumentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 22:
				// Uses this closure's own `env`, not captured state. It extends `env` with the
				// first frame of `arg` and stores the result in the shared static
				// `InternalFunction.addjoinresult` before building. Labels 24, 37 and 38 follow
				// the same pattern.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildHeadProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 23:
				result = EvaluateArgumentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 24:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildCrossProduct(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 25:
				result = EvaluateSequence(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 26:
				// Ignores `arg`; the frame comes from `state[1]`, so four state entries are
				// needed.
				result = CheckTrueLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
				break;
			case 27:
				result = BindCompoundSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 28:
				result = EvaluateSexp((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 29:
				result = EvaluateSegmentBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 30:
				result = EvaluateChain((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 31:
				result = EvaluateRestInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 32:
				result = EvaluateSegmentInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 33:
				result = EvaluateSegment3((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 34:
				result = BindCollectedSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 35:
				result = CollectSolutions(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			case 36:
				result = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			case 37:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildNineTwelvePair(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			case 38:
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = BuildListCall(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
		}
		return result;
	}

	/// <summary>
	/// Each `closureid` first binds `args` into a frame stream, then runs its body in `env`
	/// extended with the head frame only. `exp` is the operator form of the call, and it decides
	/// both multi-frame expansion and the failure result.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable frames = null;
		// For an id outside 0–13, `frames` stays null, so the failure check below is skipped and
		// null is returned.
		switch (closureid)
		{
			case 0:
				frames = BindSingleArgument2(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = ExecuteDispatch(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 1:
				frames = BindTwoArguments(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = RunAssignmentSequence(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 2:
				frames = BindPairOfArguments(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = BuildDefinitionProduct(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 3:
				frames = BindDefinitionValue(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = EvaluateDefinition(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 4:
				frames = ParseThreeArgFrame(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = InstallBuiltins(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 5:
				frames = BindHeadValue(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = LookupHeadValue(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 6:
				frames = EvaluateHeadForm(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					// With CallXOperatorAtom, every bound frame is expanded through `call` label
					// 22 rather than only the first. Cases 7, 8 and 13 do the same with labels 24,
					// 37 and 38.
					if (exp == Symbols.CallXOperatorAtom)
					{
						result = frames.flatmap(new GenericInternalFunction(this, 22, new object[] { globals }));
					}
					else
					{
						result = BuildHeadProduct(env.adjoin((Frame)frames.getHead()), globals);
					}
				}
				break;
			case 7:
				frames = EvaluateSingleForm(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp == Symbols.CallXOperatorAtom)
					{
						result = frames.flatmap(new GenericInternalFunction(this, 24, new object[] { globals }));
					}
					else
					{
						result = BuildCrossProduct(env.adjoin((Frame)frames.getHead()), globals);
					}
				}
				break;
			case 8:
				frames = ParseQuotedForm(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp == Symbols.CallXOperatorAtom)
					{
						result = frames.flatmap(new GenericInternalFunction(this, 37, new object[] { globals }));
					}
					else
					{
						result = BuildNineTwelvePair(env.adjoin((Frame)frames.getHead()), globals);
					}
				}
				break;
			case 9:
				// This closure takes no arguments, so any non-empty `args` counts as a failed
				// binding.
				if (args == Compound.nil)
				{
					// PairFrame.nil supplies an empty frame, so `RunSetup` sees `env` with no new
					// bindings.
					frames = PairFrame.nil;
					result = RunSetup(env.adjoin((Frame)frames.getHead()), globals);
				}
				else
				{
					frames = KStream.theEmptyStream;
				}
				break;
			case 10:
				frames = ParseSingleNameFrame(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = DefineListProcedures(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 11:
				frames = BindSingleArgument(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = EvaluateSecondary(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 12:
				frames = ParseTwoArgFrame(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					result = BuildConstantCall(env.adjoin((Frame)frames.getHead()), globals);
				}
				break;
			case 13:
				frames = ParseSingleForm(args, env, globals);
				if (frames != KStream.theEmptyStream)
				{
					if (exp == Symbols.CallXOperatorAtom)
					{
						result = frames.flatmap(new GenericInternalFunction(this, 38, new object[] { globals }));
					}
					else
					{
						result = BuildListCall(env.adjoin((Frame)frames.getHead()), globals);
					}
				}
				break;
		}
		// Binding failure is resolved by the operator form: CallXOperatorAtom yields no solutions,
		// and a plain symbol is returned as its own value.
		if (frames == KStream.theEmptyStream)
		{
			if (exp == Symbols.CallXOperatorAtom)
			{
				result = KStream.theEmptyStream;
			}
			else if (exp is SymbolAtom)
			{
				result = exp;
			}
			else
			{
				// Any other operator form on a failed binding is reported as outside the language.
				throw new OutOfTheLanguageException(exp);
			}
		}
		return result;
	}
}
}
