/*
 * Implements four special forms, chosen by closureid, that match their argument list against a
 * fixed shape and bind its parts into frames of an environment. Matching works on streams: a
 * method returns a stream of frames on success and KStream.theEmptyStream on failure. Later steps
 * are chained with flatmap through GenericInternalFunction objects, whose numeric label and packed
 * state array are dispatched back into call. Forms 2 and 1 then query the SymbolTable variable.
 * Form 2 looks up a type definition and searches its entries for the constant whose value equals
 * Value, and form 1 converts a value to an enum element.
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	[System.Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Selects which form apply runs (0 to 3); getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; env goes to the base ClosureAtom, whose env field
		/// apply and call read.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}

		private static bool IsNil(Compound exp)
		{
			return ReferenceEquals(exp, Compound.nil);
		}

		private static bool IsEmpty(Flowable stream)
		{
			return ReferenceEquals(stream, KStream.theEmptyStream);
		}

		/// <summary>
		/// Form 3 needs exactly two arguments and binds the first to Enum and the second to Name in
		/// a fresh frame. The frame is returned as the success value, and apply takes its head as
		/// the frame to adjoin.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolAtoms.Name, (Flowable)exp.car));
			return frame;
		}

		public Flowable EmptyBody(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Form 2 binding: the first argument must be a TypeDotMarker form (see EvalThenContinue),
		/// and label 7 then requires exactly one more argument, bound to Value. For arguments (x
		/// v), each frame from x is extended with Value = v; an empty list or any failed check
		/// yields the empty stream.
		/// </summary>
		public Flowable EvalSequence(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable first = EvalThenContinue(exp.car, frame, env, globals);
			return first.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp) || !IsNil(exp.cdr))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Binds Lib and EnumName from the form's operands, then label 6 binds Enum to the whole
		/// form, so Enum keeps the functor as well.
		/// </summary>
		public Flowable EvalThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = CheckAndBindArgs(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}

		public Flowable BindDatum(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckAndBindArgs(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null when the check against the functor fails;
			// otherwise the result is cast to a Compound whose cdr holds the operands.
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDotMarker);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindTwoInFrame(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindTwoInFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are accepted: the first becomes Lib and the second EnumName.
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Lib, (Flowable)exp.car));
			exp = exp.cdr;
			cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumName, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Calls the SymbolTable's GetTypeSymbol method with the one-element list (Enum) and
		/// defines TypeDefinition with the result. forceAllSolutions is called on the defined value
		/// before ProcessMatches reads its head.
		/// </summary>
		public Flowable DefineMatchResults(Environment env, Globals globals)
		{
			Flowable typeSymbol = MUtils.the_sexecuting(SymbolAtoms.GetTypeSymbol, env.lookupVariable(SymbolAtoms.SymbolTable))
				.apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals);
			((Sexp)env.defineVariable(SymbolAtoms.TypeDefinition, typeSymbol)).forceAllSolutions();
			return ProcessMatches(env, globals);
		}

		/// <summary>
		/// Matches the head of TypeDefinition and returns ConstName from the first successful
		/// frame, or Compound.nil when nothing matches. Only the first match is used, even if
		/// several entries hold an equal value.
		/// </summary>
		public Flowable ProcessMatches(Environment env, Globals globals)
		{
			Sexp definition = env.lookupVariable(SymbolAtoms.TypeDefinition).getHead();
			Frame frame = PairFrame.nil;
			Flowable match = CheckMatchFunctor(definition, frame, env, globals);
			if (IsEmpty(match))
			{
				return Compound.nil;
			}
			env = env.adjoin((Frame)(object)match.getHead());
			return env.lookupVariable(SymbolAtoms.ConstName);
		}

		public Flowable CheckMatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeDefinitionFlow);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchRest(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable MatchRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The first operand must equal Constants.m45964. The rest of the list holds the
			// entries, and InterleaveSegments starts with both the segment start and the current
			// position at that rest.
			if (IsNil(exp) || !exp.car.equalp(Constants.m45964))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches the entry list for an element that EvalSegmentsFlat accepts, with S1 bound to
		/// the segment from iseg up to the current position. For entries (a b c) where only b
		/// matches, the loop fails on a and moves exp and S1's end to (b c). It then returns b's
		/// frames with S1 = (a) and S2 = (c).
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Kept so a resumed search starts from the frame without this call's S1 binding.
			Frame startFrame = cframe;
			// The binding and the loop share this one SegmentAtom, so setEnd below changes S1 in
			// cframe without adding a new binding.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, segment));
			while (!IsNil(exp))
			{
				Flowable result = EvalSegmentsFlat(exp, cframe, env, globals);
				if (!IsEmpty(result))
				{
					// Later matches come lazily: label 5 resumes the search at exp.cdr with the
					// original frame and a fresh S1 segment, and its results are interleaved with
					// this match's.
					return result.interleave(new GenericPromise(this, 5, new object[] { exp, iseg, startFrame, env, globals }));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only when exp is nil, so this returns the empty stream.
			return EvalSegmentsFlat(exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries the element at the current position; on success, label 4 binds S2 to the elements
		/// after it.
		/// </summary>
		public Flowable EvalSegmentsFlat(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable first = CheckFunctorDelegate(exp.car, cframe, env, globals);
			return first.flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
		}

		public Flowable SegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// iseg is not used; S2 covers exp through to the end of the list.
		/// </summary>
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(SymbolAtoms.S2, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable CheckFunctorDelegate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindFirstAndRest(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// An entry needs exactly two operands: the constant's name, bound to ConstName, and an
		/// Epair form checked by CheckFunctorMatch.
		/// </summary>
		public Flowable BindFirstAndRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ConstName, (Flowable)exp.car));
			exp = exp.cdr;
			if (IsNil(exp) || !IsNil(exp.cdr))
			{
				return KStream.theEmptyStream;
			}
			return CheckFunctorMatch(exp.car, cframe, env, globals);
		}

		public Flowable CheckFunctorMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.Epair);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return MatchTypedPattern(((Compound)exp).cdr, cframe, env, globals);
		}

		/// <summary>
		/// The inner Epair needs a first operand of type VbType and exactly one more operand. That
		/// operand is bound to ConstVal before FilterMatchResult compares it with Value.
		/// </summary>
		public Flowable MatchTypedPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			if (!AMHelper.isType(SymbolAtoms.VbType, exp.car, env, globals))
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (IsNil(exp) || !IsNil(exp.cdr))
			{
				return KStream.theEmptyStream;
			}
			return FilterMatchResult(BindPatternVar(exp.car, cframe, env, globals), env, globals);
		}

		/// <summary>
		/// Keeps the frame only when IsEqual(ConstVal, Value) gives something other than
		/// Globals.FALSE. A singleton answer is decided here. A longer stream is filtered per
		/// element by label 3, which drops FALSE answers and otherwise yields the frame again.
		/// </summary>
		public Flowable FilterMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (IsEmpty(matchresult))
			{
				return KStream.theEmptyStream;
			}
			Flowable result = ApplyMatchRule(env.adjoin((Frame)(object)matchresult), globals);
			if (IsEmpty(result))
			{
				return KStream.theEmptyStream;
			}
			if (result.isSingletonStream())
			{
				if (ReferenceEquals(result, Globals.FALSE))
				{
					return KStream.theEmptyStream;
				}
				return matchresult;
			}
			return result.flatmap(new GenericInternalFunction(this, 3, new object[] { matchresult }));
		}

		/// <summary>
		/// IsEqual is looked up in the environment, so the comparison is whatever that variable
		/// holds there.
		/// </summary>
		public Flowable ApplyMatchRule(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.IsEqual).apply(
				env.lookupVariable(SymbolAtoms.ConstVal).crossCons(env.lookupVariable(SymbolAtoms.Value).crossCons(Compound.nil)),
				null, globals);
		}

		public Flowable BindPatternVar(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ConstVal, (Flowable)exp));
			return cframe;
		}

		/// <summary>
		/// Form 1 binding: the first argument must be a TypeMarker form with one operand, bound to
		/// EnumName, and label 0 binds Enum to that whole form. Label 1 then requires exactly one
		/// further argument, bound to Value.
		/// </summary>
		public Flowable BindExpressionList(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (IsNil(exp))
			{
				return KStream.theEmptyStream;
			}
			Flowable first = EvalMatchClauses(exp.car, frame, env, globals);
			return first.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
		}

		public Flowable BindSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp) || !IsNil(exp.cdr))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Value, (Flowable)exp.car));
			return cframe;
		}

		public Flowable EvalMatchClauses(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable result = CheckMatchFunctor2(exp, cframe, env, globals);
			return result.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}

		public Flowable BindDatumSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)exp));
			return cframe;
		}

		public Flowable CheckMatchFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.TypeMarker);
			if ((object)exp == null)
			{
				return KStream.theEmptyStream;
			}
			return BindSingleRule(((Compound)exp).cdr, cframe, env, globals);
		}

		public Flowable BindSingleRule(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (IsNil(exp) || !IsNil(exp.cdr))
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(SymbolAtoms.EnumName, (Flowable)exp.car));
			return cframe;
		}

		/// <summary>
		/// Chains three calls: GetCompleteName on (Enum), CompleteNameToTypeDot on its result, then
		/// ValueToEnumElement applied to the type-dot value and Value. The stream from the last
		/// call is returned.
		/// </summary>
		public Flowable BuildMatchCall(Environment env, Globals globals)
		{
			Flowable completeName = MUtils.the_sexecuting(SymbolAtoms.GetCompleteName, env.lookupVariable(SymbolAtoms.SymbolTable))
				.apply(env.lookupVariable(SymbolAtoms.Enum).crossCons(Compound.nil), null, globals);
			Flowable typeDot = MUtils.the_sexecuting(SymbolAtoms.CompleteNameToTypeDot, env.lookupVariable(SymbolAtoms.SymbolTable))
				.apply(completeName.crossCons(Compound.nil), null, globals);
			return env.lookupVariable(SymbolAtoms.ValueToEnumElement).apply(
				typeDot.crossCons(env.lookupVariable(SymbolAtoms.Value).crossCons(Compound.nil)),
				null, globals);
		}

		/// <summary>
		/// Form 0 needs exactly two arguments, binding Enum and Value; apply then returns
		/// Compound.nil.
		/// </summary>
		public Flowable BindTwoForms(Compound exp, Environment env, Globals globals)
		{
			Frame frame = PairFrame.nil;
			if (exp.Length() != 2)
			{
				return KStream.theEmptyStream;
			}
			frame = frame.addBinding(new Binding(SymbolAtoms.Enum, (Flowable)exp.car));
			exp = exp.cdr;
			frame = frame.addBinding(new Binding(SymbolAtoms.Value, (Flowable)exp.car));
			return frame;
		}

		public Flowable EmptyResult(Environment env, Globals globals)
		{
			return Compound.nil;
		}

		/// <summary>
		/// Continuation dispatcher: label selects the step, and state is the array packed when the
		/// continuation was made. arg is the current frame, except for label 3, where it is one
		/// IsEqual answer, and label 5, which reads only state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 8:
					// Labels 8 and 2 store the adjoined environment in the static
					// InternalFunction.addjoinresult before using it.
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = DefineMatchResults(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 7:
					result = BindSingleFrame((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = BindDatum((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 4:
					result = SegmentAll((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 3:
					if (ReferenceEquals(arg, Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					result = (Flowable)state[0];
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
					result = BuildMatchCall(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 1:
					result = BindSingleValue((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = BindDatumSingle((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Each form first binds its arguments. With Callxoperator as exp, forms 2 and 1 run their
		/// body on every binding frame; otherwise they run it only on the first frame.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = BindPairFrame(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = EmptyBody(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
				case 2:
					bindings = EvalSequence(args, env, globals);
					if (!IsEmpty(bindings))
					{
						if (!ReferenceEquals(exp, SymbolAtoms.Callxoperator))
						{
							result = DefineMatchResults(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 8, new object[] { globals }));
						}
					}
					break;
				case 1:
					bindings = BindExpressionList(args, env, globals);
					if (!IsEmpty(bindings))
					{
						if (!ReferenceEquals(exp, SymbolAtoms.Callxoperator))
						{
							result = BuildMatchCall(env.adjoin((Frame)(object)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
						}
					}
					break;
				case 0:
					bindings = BindTwoForms(args, env, globals);
					if (!IsEmpty(bindings))
					{
						result = EmptyResult(env.adjoin((Frame)(object)bindings.getHead()), globals);
					}
					break;
			}
			// On binding failure, Callxoperator gets the empty stream, any other symbol is
			// returned unchanged, and any other exp throws OutOfTheLanguageException.
			if (IsEmpty(bindings))
			{
				if (ReferenceEquals(exp, SymbolAtoms.Callxoperator))
				{
					result = KStream.theEmptyStream;
				}
				else if ((object)exp is SymbolAtom)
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
		/// Rebuilds the same form over a new environment; globals is passed as null, and the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
}
