/*
 * Runs one of four pattern-matching rules over an argument list, chosen by closureid. Each rule
 * binds parts of the arguments into a Frame, adjoins that frame to the closure's environment, and
 * builds its result by applying functions looked up by symbol in that environment. A failed match
 * returns KStream.theEmptyStream. Steps that can yield several solutions continue through
 * GenericInternalFunction or GenericPromise objects, which carry a label and a state array back
 * into call. When no rule matches, apply falls back on exp: it returns the empty stream or the
 * symbol itself, or it throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq {
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.utils;
	using System;

	/// <summary>
	/// Each instance holds an environment, passed to the base class, and a closureid. Functions
	/// such as StringName, Segment and ReportErrorToConsole are not bound by matching, so they must
	/// be found through that environment when apply runs.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure2 : ClosureAtom
	{
		/// <summary>
		/// Resumes a suspended match step. The label picks the method, and state holds the values
		/// captured when the continuation was made, in the order they were passed to
		/// GenericInternalFunction or GenericPromise. An unknown label returns null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable VS_FUNC_RESULT = null;
			switch (label)
			{
				case 5:
					// Label 5 serves the CallXOperator path of rule 2. The frame is adjoined to
					// the closure environment, kept in the static InternalFunction.addjoinresult,
					// and then the string function is applied.
					InternalFunction.addjoinresult = this.env.adjoin((arg.getHead() as Frame));
					VS_FUNC_RESULT = ApplyCrossAppend(InternalFunction.addjoinresult, (state[0] as Globals));
					break;
				case 4:
					// Label 4 follows EvalFirstTwoThenRest: state[0] is the operand tail after the
					// string, and arg is one frame from the string split.
					VS_FUNC_RESULT = BindSegmentFrame((state[0] as Compound), (arg as Frame), (state[1] as Environment), (state[2] as Globals));
					break;
				case 3:
					// Label 3 restarts at state[0].cdr, one element past the position that already
					// succeeded, so the scan of split points continues from there.
					VS_FUNC_RESULT = InterleaveSegments(((state[0] as Compound).cdr as Compound), (state[1] as Compound), (state[2] as Frame), (state[3] as Environment), (state[4] as Globals));
					break;
				case 2:
					// Label 2 resumes EvalSequence with the character list already advanced past
					// the accepted character.
					VS_FUNC_RESULT = EvalSequence((state[0] as Compound), (state[1] as Compound), (arg as Frame), (state[2] as Environment), (state[3] as Globals));
					break;
				case 1:
					// Label 1 checks the operands that follow the type operand of a VbArgSymbol
					// form.
					VS_FUNC_RESULT = BindSingleSymbol((state[0] as Compound), (arg as Frame), (state[1] as Environment), (state[2] as Globals));
					break;
				case 0:
					// Label 0 is the alternative type operand, tried lazily through the promise
					// made in InterleaveOperand.
					VS_FUNC_RESULT = EvalExpression((state[0] as Sexp), (state[1] as Frame), (state[2] as Environment), (state[3] as Globals));
					break;
				default:
					break;
			}
			return VS_FUNC_RESULT;
		}

		/// <summary>Initializes an instance of SpecialFormClosure2 given specific values.</summary>
		public SpecialFormClosure2(int cid, Environment env, Globals globals) : base(env)
		{
			// globals is not stored; only env reaches the base class.
			closureid = cid;
		}

		/// <summary>
		/// Selects the rule apply runs: 0 handles an event-parameter and argument pair, 1 reports
		/// an unexpected value, 2 splits a sub declaration's string, and 3 returns the Code half of
		/// a pair.
		/// </summary>
		public int closureid = 0;
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable VS_FUNC_RESULT = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
			switch (closureid)
			{
				case 3:
					match = BindPairFrame(args, this.env, globals);
					// Only the head of match is adjoined, so any further solutions are not used
					// here.
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						VS_FUNC_RESULT = ReturnBoundValue(this.env.adjoin((match.getHead() as Frame)), globals);
					}
					break;
				case 2:
					match = EvalSingleOperand(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						// Unless exp is CallXOperator, only the first split is used. With
						// CallXOperator, every solution is mapped through label 5 and all results
						// form one stream.
						if (exp != Symbols.CallXOperator)
						{
							VS_FUNC_RESULT = ApplyCrossAppend(this.env.adjoin((match.getHead() as Frame)), globals);
							;
						}
						else
							VS_FUNC_RESULT = match.flatmap(new GenericInternalFunction(this, 5, globals));
					}
					break;
				case 1:
					match = BindSingleName(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						VS_FUNC_RESULT = ForceSolutionsWithNil(this.env.adjoin((match.getHead() as Frame)), globals);
					}
					break;
				case 0:
					match = BindNameAndValue(args, this.env, globals);
					if (match != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						VS_FUNC_RESULT = EvalWithEnvironment(this.env.adjoin((match.getHead() as Frame)), globals);
					}
					break;
			}
			// Fallback when the chosen rule did not match: CallXOperator gives no solutions, and
			// any other symbol is returned unchanged.
			if (match == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == Symbols.CallXOperator)
				{
					VS_FUNC_RESULT = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					;
				}
				else if (exp is SymbolAtom)
				{
					VS_FUNC_RESULT = exp;
					;
				}
				else
				{
					// Any non-symbol expression that no rule matched is rejected with
					// OutOfTheLanguageException.
					throw new OutOfTheLanguageException(exp);
				}
			}
			return VS_FUNC_RESULT;
		}

		/// <summary>Creates a copy of this closure with a new environment.</summary>
		/// <param name="env">The environment in which the copy is to be defined.</param>
		/// <returns>Copy of this closure.</returns>
		public override ClosureAtom getcopy(Environment env)
		{
			// Passes null for globals, which the constructor ignores anyway.
			return new SpecialFormClosure2(closureid, env, null);
		}

		/// <summary>
		/// Requires exactly two arguments. For (a b), CompRef is bound to a and Code to b; any
		/// other length fails with the empty stream.
		/// </summary>
		public Flowable BindPairFrame(Compound exp, Environment env, Globals globals)
		{
			Frame VS_FUNC_RESULT = PairFrame.nil;
			if (exp.Length() == 2)
			{
				VS_FUNC_RESULT = VS_FUNC_RESULT.addBinding(new Binding(Symbols.CompRef, (exp.car as Flowable)));
				exp = exp.cdr;
				VS_FUNC_RESULT = VS_FUNC_RESULT.addBinding(new Binding(Symbols.Code, (exp.car as Flowable)));
				exp = exp.cdr;
				return VS_FUNC_RESULT;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable ReturnBoundValue(Environment env, Globals globals)
		{
			// Rule 3's result is just its second argument.
			return env.lookupVariable(Symbols.Code);
		}

		public Flowable EvalSingleOperand(Compound exp, Environment env, Globals globals)
		{
            Frame VS_FUNC_RESULT = PairFrame.nil;
            // Rule 2 accepts only a single argument. The empty frame above is what the later steps
            // extend.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                return EvalAfterFunctor(exp.car, VS_FUNC_RESULT, env, globals);
            }
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalAfterFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression returns null unless exp is a form headed by
			// VbSubDeclSymbol; on success, the form's cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDeclSymbol)) != null)
			{
				return EvalFirstTwoThenRest(((exp as Compound).cdr as Compound), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds the first operand to Modifiers and the second to TypeName. The third must be a
		/// StringAtom, and each solution of its split is passed, together with the operands after
		/// it, to label 4. Fewer than three operands fail.
		/// </summary>
		public Flowable EvalFirstTwoThenRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag = exp == Compound.nil;
			if (!flag)
			{
				cframe = cframe.addBinding(new Binding(Symbols.Modifiers, (exp.car as Flowable)));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			flag = exp == Compound.nil;
			if (!flag)
			{
				cframe = cframe.addBinding(new Binding(Symbols.TypeName, (exp.car as Flowable)));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			flag = exp == Compound.nil;
			if (!flag)
			{
				return EvalStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable BindSegmentFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}

		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds Rest to a segment from exp to the end, so any number of trailing operands,
			// including none, is accepted. iseg is not used.
			return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable EvalStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				// The string becomes a list of character atoms so that the segment scan can walk
				// it one element at a time.
				return EvalCharList(((exp as StringAtom)).toCharList(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalCharList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegments(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Tries each split point in the character list. CompName is bound to a segment from iseg
		/// whose end moves forward with exp, so it covers the characters before the current
		/// position. At the first position where SkipLeadingMarker succeeds, that solution is
		/// interleaved with a label 3 promise, which resumes the scan from tempFrame, the frame
		/// without CompName. Example: for a, marker, b, position 0 fails; at position 1, CompName
		/// covers a and EventName gets b.
		/// </summary>
		public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame tempFrame = cframe;
			Flowable result = null;
			SegmentAtom previousSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.CompName, (previousSegment)));
			for (; exp != Compound.nil; )
			{
				if ((result = SkipLeadingMarker(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return result.interleave(new GenericPromise(this, 3, exp, iseg, tempFrame, env, globals));
				}
				;

				exp = exp.cdr;
				previousSegment.setEnd(exp);
			}

			// At the end of the list, SkipLeadingMarker sees nil and fails, so the scan ends with
			// the empty stream.
			return SkipLeadingMarker(exp, cframe, env, globals);
		}

		public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // Succeeds only when the current character equals CharAtomUnderscore. That character
            // is dropped, and the remaining characters go to EvalSequence.
            if (exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore))
            {
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
			return EvalSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds EventName to a segment from iseg and consumes characters while CheckMarkerPresent
		/// accepts them, moving the segment end after each one. A character equal to
		/// CharAtomUnderscore stops the loop, and FinishIfEmpty then fails because the list is not
		/// used up, so EventName cannot contain that marker. Reaching the end returns the frame
		/// holding EventName.
		/// </summary>
		public Flowable EvalSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable match = null;
			Frame tempFrame = cframe;
			SegmentAtom previousSegment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(Symbols.EventName, (previousSegment)));
			for (; exp != Compound.nil; )
			{
				if ((match = CheckMarkerPresent(exp.car, tempFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (match.isSingletonStream())
					{
						// tempFrame follows the frame the marker test returned. The frame finally
						// returned is cframe, which carries the EventName binding.
						tempFrame = (match.getHead() as Frame);
					}
					else
					{
						// A match with several solutions continues through label 2 with the list
						// already advanced.
						return match.flatmap(new GenericInternalFunction(this, 2, exp, iseg, env, globals));
					}
				}
				else
				{
					return FinishIfEmpty(exp, cframe, env, globals);
				}
				previousSegment.setEnd(exp);
			}

			return FinishIfEmpty(exp, cframe, env, globals);
		}

		public Flowable CheckMarkerPresent(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Inverts MatchMarker: it fails on the marker character and otherwise succeeds with
			// cframe unchanged.
			if (MatchMarker(exp, cframe, env, globals) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable FinishIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable MatchMarker(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(CachedConstants.CharAtomUnderscore))
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable ApplyCrossAppend(Environment env, Globals globals)
		{
			// Applies the function bound to StringName to CompName.crossAppend(nil), which is
			// built from the characters before the split.
			return (env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals));
		}

		public Flowable BindSingleName(Compound exp, Environment env, Globals globals)
		{
			Frame VS_FUNC_RESULT = PairFrame.nil;
			// Rule 1 accepts exactly one argument and binds it to Unexpected.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				VS_FUNC_RESULT = VS_FUNC_RESULT.addBinding(new Binding(Symbols.Unexpected, (exp.car as Flowable)));
				return VS_FUNC_RESULT;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable ForceSolutionsWithNil(Environment env, Globals globals)
		{
			// ReportErrorToConsole is applied to the list (UnexpectedEventHandlerMessage,
			// Unexpected value) and forced only for its effects. Its result is dropped, and the
			// fixed UnknownComponentNameText is returned.
			env.lookupVariable(Symbols.ReportErrorToConsole).apply(CachedConstants.UnexpectedEventHandlerMessage.crossCons(env.lookupVariable(Symbols.Unexpected).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			Flowable VS_FUNC_RESULT = (CachedConstants.UnknownComponentNameText);
			return VS_FUNC_RESULT;
		}

		public Flowable BindNameAndValue(Compound exp, Environment env, Globals globals)
		{
			Frame VS_FUNC_RESULT = PairFrame.nil;
			// Rule 0 needs exactly two arguments: the first is bound to EventParamName and the
			// second to Args.
			if (exp.Length() == 2)
			{
				VS_FUNC_RESULT = VS_FUNC_RESULT.addBinding(new Binding(Symbols.EventParamName, (exp.car as Flowable)));
				exp = exp.cdr;
				VS_FUNC_RESULT = VS_FUNC_RESULT.addBinding(new Binding(Symbols.Args, (exp.car as Flowable)));
				exp = exp.cdr;
				return VS_FUNC_RESULT;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalWithEnvironment(Environment env, Globals globals)
		{
			return EvalBody(env, globals);
		}

		public Flowable EvalBody(Environment env, Globals globals)
		{
			// Args' head must be a SegmentAtom holding a single VbArgSymbol form. On a match, the
			// frame is adjoined and the rewrite is built; otherwise Segment is applied to an empty
			// list.
			Sexp exp = env.lookupVariable(Symbols.Args).getHead();
			Flowable result = null;
			Frame tempFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((result = EvalSegmentValue(exp, tempFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				env = env.adjoin((result.getHead() as Frame))
					;
				return BuildResultStream(env, globals);
			}
			else
			{
				// The failure path adjoins an empty frame before Segment is looked up.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((result.getHead() as Frame));
				return env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals);
			}
		}

		public Flowable BuildResultStream(Environment env, Globals globals)
		{
            Flowable result;
			// Sets KeyAsciiParameterName to the KeyAscii value, forcing all solutions so the
			// assignment takes effect before the rewrite is built.
			env.setVariable(Symbols.KeyAsciiParameterName, env.lookupVariable(Symbols.KeyAscii)).forceAllSolutions()
				;
			// The one-element argument lists are created on first use and then reused through
			// CachedConstants.
			if (CachedConstants.CompoundSlot028 == null)
			{
				CachedConstants.CompoundSlot028 = new Compound(CachedConstants.ConvertToInt32Name, Compound.nil);
			}
			if (CachedConstants.CompoundSlot027 == null)
			{
				CachedConstants.CompoundSlot027 = new Compound(CachedConstants.KeyCharName, Compound.nil);
			}
			// Builds Segment(Def(KeyAscii, Integer(), Funcall(Id(ConvertToInt32Name),
			// Dot(Id(EventParamName), Id(KeyCharName))))) by applying the function bound to each
			// symbol.
			result = env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.DefSymbol).apply(env.lookupVariable(Symbols.KeyAscii).crossCons(env.lookupVariable(Symbols.IntegerSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.FuncallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot028, null, globals).crossCons(env.lookupVariable(Symbols.DotSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(CachedConstants.CompoundSlot027, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals);

			return result;
		}

		public Flowable EvalSegmentValue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				// Matching continues on the list the segment spans, not on the segment atom.
				return EvalSegmentHead(((exp as SegmentAtom)).segmentValue(), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The segment must hold exactly one element.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				return EvalFunctorArguments(exp.car, cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts only a form headed by VbArgSymbol; its operands are matched next.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArgSymbol)) != null)
			{
				return BindArgumentList(((exp as Compound).cdr as Compound), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		/// <summary>
		/// The first operand binds SymbolF1 and the second is the type operand. Each type solution
		/// feeds label 1, which requires exactly one further operand, bound to KeyAscii. Example:
		/// (f1 t k) can match; (f1 t) fails because BindSingleSymbol sees an empty tail.
		/// </summary>
		public Flowable BindArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			bool flag = exp == Compound.nil;
			if (!flag)
			{
				cframe = cframe.addBinding(new Binding(Symbols.SymbolF1, (exp.car as Flowable)));
				exp = exp.cdr;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			flag = exp == Compound.nil;
			if (!flag)
			{
				return InterleaveOperand(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, exp.cdr, env, globals));
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable BindSingleSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // The tail must have exactly one element, which becomes KeyAscii.
            if (exp != Compound.nil && exp.cdr == Compound.nil)
            {
                cframe = cframe.addBinding(new Binding(Symbols.KeyAscii, (exp.car as Flowable)));
                return cframe;
            }
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable InterleaveOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts an Integer form with no operands or, through the label 0 promise, a
			// Constructor form whose only operand equals KeysTypeName. Both alternatives keep
			// cframe unchanged, and the promise captures the frame from before the first attempt.
			Frame tempFrame = cframe;
			Flowable result = null;
			result = EvalFunctorBody(exp, cframe, env, globals);
			return result.interleave(new GenericPromise(this, 0, exp, tempFrame, env, globals));
		}

		public Flowable EvalExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return EvalChecked(exp, cframe, env, globals);
		}

		public Flowable EvalChecked(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a form headed by ConstructorSymbol passes to the operand check.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ConstructorSymbol)) != null)
			{
				return CheckEmptyMarker(((exp as Compound).cdr as Compound), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable CheckEmptyMarker(Compound exp, Frame cframe, Environment env, Globals globals)
		{
            // Succeeds only for exactly one operand equal to KeysTypeName.
            if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(CachedConstants.KeysTypeName))
            {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable EvalFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a form headed by IntegerSymbol passes; it must have no operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IntegerSymbol)) != null)
			{
				return ReturnIfEmpty(((exp as Compound).cdr as Compound), cframe, env, globals);
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}

		public Flowable ReturnIfEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// An empty operand list succeeds with cframe unchanged; any operand fails.
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
	}
}
