/*
 * Rewrites one parsed expression form into another by pattern matching the argument list against
 * one of four rules, chosen by closureid. Each rule has a matcher chain that either returns
 * KStream.theEmptyStream for no match or yields frames of variable bindings, and a builder that
 * adjoins one frame to the closure's environment and assembles the output by applying operators
 * looked up there. apply runs the matcher and picks the builder. Nested matchers resume through
 * GenericInternalFunction objects that carry the remaining list, env and globals, and call()
 * dispatches each label back to the right method. Labels 6, 1 and 0 also write the shared static
 * InternalFunction.addjoinresult before building.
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
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_DTibsq_wc7_up_dtibsq_usbotgpsnbujpot_mtq
{
	/// <summary>
	/// A closure over an environment whose closureid picks the rule apply runs: 3 wraps a lone
	/// non-Array argument, 2 rebuilds a Seq-based call pattern, and 1 and 0 turn a string with a
	/// fixed four-character prefix into CcElseIf or CcIf output.
	/// </summary>
	[System.Serializable]
	public class ExpansionClosure : ClosureAtom
	{
		/// <summary>
		/// Read by apply to choose the rule and passed on by getcopy so a copy keeps the same rule.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; apply and call receive globals separately.
		/// </summary>
		public ExpansionClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid and then builds output. If exp is the CallXOperator
		/// symbol, every matching frame is expanded through flatmap; otherwise only the first frame
		/// (getHead) is used.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
		Flowable result = null;
		Flowable tmp3 = null;
		switch (closureid) 
		{
			// Rule 3 has no CallXOperator branch, so even in that mode it expands only the first
			// frame.
			case 3:
				tmp3 = ExpandFirstBinding(args, env, globals);
				// The match result is compared by reference with the shared empty-stream sentinel,
				// which every matcher here returns on failure.
				if (tmp3 != KStream.theEmptyStream) {
					result = JoinLookupResults (env.adjoin ((Frame) tmp3.getHead ()), globals );
				}
				break;
			case 2:
				tmp3 = BindCompoundPrefix(args, env, globals);
				if (tmp3 != KStream.theEmptyStream) {
					if (exp != (TransformationSymbols.CallXOperator)) {
						result = BuildJoinExpression (env.adjoin ((Frame) tmp3.getHead ()), globals );
					} else {
						// Label 6 in call rebuilds BuildJoinExpression for each frame in the
						// stream, so each alternative match gives its own output.
						result = tmp3.flatmap (new GenericInternalFunction(this, 6, new object[] { globals }));
					}
				}
				break;
			case 1:
				tmp3 = ParseStringOperand(args, env, globals);
				if (tmp3 != KStream.theEmptyStream) {
					if (exp != (TransformationSymbols.CallXOperator)) {
						result = BuildAppendExpression (env.adjoin ((Frame) tmp3.getHead ()), globals );
					} else {
						result = tmp3.flatmap (new GenericInternalFunction(this, 1, new object[] { globals }));
					}
				}
				break;
			// Rules 0 and 1 share the same matching logic and differ only in the builder, which
			// produces CcIf here and CcElseIf in rule 1.
			case 0:
				tmp3 = ParseSingleStringOperand (args, env, globals);
				if (tmp3 != KStream.theEmptyStream) {
					if (exp != (TransformationSymbols.CallXOperator)) {
						result = BuildAppendExpressionDefault (env.adjoin ((Frame) tmp3.getHead ()), globals );
					} else {
						result = tmp3.flatmap (new GenericInternalFunction(this, 0, new object[] { globals }));
					}
				}
				break;
			}  // end switch
			// With no match, CallXOperator mode yields an empty stream and a plain symbol is
			// returned unchanged. For a closureid outside 0 to 3, tmp3 stays null, this block is
			// skipped and null is returned.
			if (tmp3 == KStream.theEmptyStream)  {
				if (exp == (TransformationSymbols.CallXOperator)) {
					result = KStream.theEmptyStream;
				} else {
					if (exp is SymbolAtom) {
						result = exp;
					} else {
						// Any other unmatched expression, such as a compound, stops the rewrite
						// with an exception that carries that expression.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}  // end apl

		/// <summary>
		/// Only the rule id carries over; the copy is bound to the given environment instead of
		/// this one.
		/// </summary>
		public override ClosureAtom getcopy (Environment env)
		{
		    return new ExpansionClosure (closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher for the GenericInternalFunction objects created in this class.
		/// The label picks the method and state holds the saved arguments in the order they were
		/// packed, so a change to any array built with new object[] must match the casts here.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 7:
					result = FlatMapExpressionList((Compound) state[0], (Compound) state[1], (Frame) arg, (Environment) state[2], (Globals) state[3]);
					break;
				case 6:
					// Labels 6, 1 and 0 build from the closure's own env field rather than an env
					// in state, and they store the adjoined environment in a static field before
					// building.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildJoinExpression(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 5:
					result = EvaluateSegmentRest((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 4:
					result = EvaluateSegmentPair((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 3:
					result = BindSingleArgument((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 2:
					result = BindUnaryOperand((Compound) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]);
					break;
				case 1:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildAppendExpression(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = BuildAppendExpressionDefault(InternalFunction.addjoinresult, (Globals) state[0]);
					break;
			}  // end switch
			return result;
		}

		/// <summary>
		/// Rule 3 matcher: the argument list must have exactly one element. It matches when that
		/// element does not pass EvaluateFunctorOperand, which means it is not accepted as an Array
		/// form. The element is then bound to TypeKeyword.
		/// </summary>
		public Flowable ExpandFirstBinding(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			Frame dframe = emptyFrame;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				Frame dframe4 = dframe;
				Sexp bframe = exp.car;
				// The test is inverted: success of the Array check is the failure case for this
				// rule.
				if (EvaluateFunctorOperand(bframe, dframe4, env, globals) != KStream.theEmptyStream) {
					return KStream.theEmptyStream;
				} else {
					dframe = dframe4.addBinding((new Binding(TransformationSymbols.TypeKeyword, (Flowable) exp.car)));
					return dframe;
				};
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// A non-null result from the functor check is used as a compound whose cdr holds the
		/// operands; null means the Array form is rejected.
		/// </summary>
		public Flowable EvaluateFunctorOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Array)) != null) {
				return EvaluateFunctorTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable EvaluateFunctorTail(Compound exp,Frame cframe, Environment env, Globals globals) {
			return FlatMapExpressionList(exp, exp, cframe, env, globals);
		}//end rule

		/// <summary>
		/// Walks the operand list one element at a time. When an element yields a singleton stream,
		/// the loop continues with that frame. Otherwise the rest of the work is flatmapped through
		/// label 7 with the list advanced past that element.
		/// </summary>
		public Flowable FlatMapExpressionList(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
			Flowable xframe = null;
			Frame dframe4 = cframe;
			// ReturnCurrentFrame always hands back the frame, so this loop accepts operand lists
			// of any length. An empty list skips the loop, leaves xframe null, and reaches
			// ReturnFrameIfEnd with nil.
			while(exp != Compound.nil && (xframe = ReturnCurrentFrame (exp.car, dframe4, env, globals)) != KStream.theEmptyStream) {
				exp = exp.cdr;
				if (xframe.isSingletonStream()) 
				{
					dframe4 = ((Frame) xframe.getHead());
				}
				else {	return xframe.flatmap(new GenericInternalFunction(this, 7, new object[] { exp, iseg, env, globals })); }
			}// end while
			// xframe is compared with the sentinel only; a null xframe from an empty list counts
			// as success.
			if (xframe == KStream.theEmptyStream) {
				return KStream.theEmptyStream;
			} else {
				return ReturnFrameIfEnd(exp, cframe, env, globals);
			};
		}//end rule

		public Flowable ReturnCurrentFrame(Sexp exp,Frame cframe, Environment env, Globals globals) {
			return cframe;
		}//end rule

		/// <summary>
		/// Succeeds only once the whole list has been consumed.
		/// </summary>
		public Flowable ReturnFrameIfEnd(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};

		}//end rule

		/// <summary>
		/// Rule 3 output: applies New to a two-element list, the bound TypeKeyword value followed
		/// by the result of calling ParamMarker with no arguments.
		/// </summary>
		public Flowable JoinLookupResults(Environment env, Globals globals) {
			return env.lookupVariable(TransformationSymbols.New).apply(
				env.lookupVariable(TransformationSymbols.TypeKeyword).crossCons(
					env.lookupVariable(TransformationSymbols.ParamMarker).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons((Flowable) Compound.nil)),
				(Flowable) null, globals);
		}//end rule

		/// <summary>
		/// Rule 2 matcher: the list needs at least three elements. The first is bound to NameValue,
		/// the second to Args, and the third must match the Seq pattern. Label 5 binds everything
		/// after the third element to Modifs.
		/// </summary>
		public Flowable BindCompoundPrefix(Compound exp,Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			Frame rframe = emptyFrame;
			if (exp != Compound.nil) {
				rframe = rframe.addBinding((new Binding(TransformationSymbols.NameValue, (Flowable) exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				rframe = rframe.addBinding((new Binding(TransformationSymbols.Args, (Flowable) exp.car)));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil) {
				// Example: for args (n a s m1 m2), n binds to NameValue and a to Args, s is
				// matched as a Seq form, and the segment (m1 m2) binds to Modifs.
				return EvaluateWfeFunctor (exp.car, rframe, env, globals).flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			}
		}//end rule

		public Flowable EvaluateSegmentRest(Compound exp,Frame cframe, Environment env, Globals globals) {
			return BindSegmentAtom(exp, exp, cframe, env, globals);
		}//end rule

		/// <summary>
		/// Binds a segment that runs from exp to the end of the list, so BuildJoinExpression can
		/// splice those elements in with crossAppend instead of nesting them.
		/// </summary>
		public Flowable BindSegmentAtom(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding((new Binding(TransformationSymbols.Modifs, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}//end rule

		/// <summary>
		/// The Seq form needs at least one operand. The first must be a Call form, and label 4
		/// binds the remaining operands to RestBody as a segment.
		/// </summary>
		public Flowable EvaluateWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Seq)) != null) {
				return EvaluateTailOperands(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable EvaluateTailOperands(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return EvaluateNamedFunctor (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable EvaluateSegmentPair(Compound exp,Frame cframe, Environment env, Globals globals) {
			return BindSegmentAtomFrame(exp, exp, cframe, env, globals);
		}//end rule

		/// <summary>
		/// Like BindSegmentAtom but binds RestBody, the statements after the matched Call inside
		/// the Seq.
		/// </summary>
		public Flowable BindSegmentAtomFrame(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding((new Binding(TransformationSymbols.RestBody, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}//end rule

		public Flowable EvaluateNamedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Call)) != null) {
				return EvaluateNamedTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// The Call form's first operand must be a DotOp form. Label 3 then requires exactly one
		/// more operand, which is bound to Params.
		/// </summary>
		public Flowable EvaluateNamedTail(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return EvaluateSecondFunctor (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// Fails on an empty list or on more than one remaining operand, so the Call form has
		/// exactly two operands.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			} else {
				cframe = cframe.addBinding((new Binding(TransformationSymbols.Params, (Flowable) exp.car)));
				return cframe;
			};
		}//end rule

		/// <summary>
		/// The DotOp form's first operand must be a Base form with no operands. Label 2 then
		/// requires one more operand in the Id form.
		/// </summary>
		public Flowable EvaluateSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.DotOp)) != null) {
				return EvaluateSecondTail(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable EvaluateSecondTail(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				return EvaluateEndFunctor (exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// Exactly one operand must remain after the Base form.
		/// </summary>
		public Flowable BindUnaryOperand(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil) {
				return KStream.theEmptyStream;
			} else {
				return EvaluateUnaryFunctor (exp.car, cframe, env, globals);
			};
		}//end rule

		public Flowable EvaluateUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Id)) != null) {
				return ReturnFrameForNil(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// The Id form must have exactly one operand equalp to KnownAtoms.NewString. It adds no
		/// binding; it only lets the frame pass.
		/// </summary>
		public Flowable ReturnFrameForNil(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car.equalp(KnownAtoms.NewString))) {
				return KStream.theEmptyStream;
			} else {
				return cframe;
			};
		}//end rule

		public Flowable EvaluateEndFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, TransformationSymbols.Base)) != null) {
				return ReturnFrameIfNil(((Compound) exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// Base must appear with no operands at all.
		/// </summary>
		public Flowable ReturnFrameIfNil(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp == Compound.nil) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};

		}//end rule

		/// <summary>
		/// Rule 2 output: ClassConstructor applied to NameValue, Args, a Call of Base() with
		/// Params, a Seq holding the spliced RestBody elements, and then the Modifs elements
		/// spliced in as trailing items. The inner DotOp and Id forms are not rebuilt.
		/// </summary>
		public Flowable BuildJoinExpression(Environment env, Globals globals) {
			return env.lookupVariable(TransformationSymbols.ClassConstructor).apply(
				env.lookupVariable(TransformationSymbols.NameValue).crossCons(
					env.lookupVariable(TransformationSymbols.Args).crossCons(
						env.lookupVariable(TransformationSymbols.Call).apply(
							env.lookupVariable(TransformationSymbols.Base).apply((Compound) Compound.nil, (Flowable) null, globals).crossCons(
								env.lookupVariable(TransformationSymbols.Params).crossCons((Flowable) Compound.nil)),
							(Flowable) null, globals).crossCons(
							env.lookupVariable(TransformationSymbols.Seq).apply(
								env.lookupVariable(TransformationSymbols.RestBody).crossAppend((Flowable) Compound.nil),
								(Flowable) null, globals).crossCons(
								env.lookupVariable(TransformationSymbols.Modifs).crossAppend((Flowable) Compound.nil))))),
				(Flowable) null, globals);
		}//end rule

		/// <summary>
		/// Rules 1 matcher: exactly one argument, which must be a StringAtom; anything else fails.
		/// </summary>
		public Flowable ParseStringOperand(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			Frame dframe = emptyFrame;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ParseStringAtom (exp.car, dframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable ParseStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		/// <summary>
		/// Checks the character list against KnownAtoms.LetterN, LetterO, LetterT and SpaceChar in
		/// that order, failing on the first mismatch or if the string ends early.
		/// </summary>
		public Flowable MatchKeywordSequence(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterN)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterO)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterT)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.SpaceChar)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			// Whatever follows the four matched characters, which may be nothing, becomes the
			// Condition segment.
			return BindStringSegment (exp, exp, cframe, env, globals);
		}//end rule

		public Flowable BindStringSegment(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding((new Binding(TransformationSymbols.Condition, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}//end rule

		/// <summary>
		/// Rule 1 output: CcElseIf applied to one StringKeyword value made of BangChar,
		/// OpenParenChar, the Condition characters and CloseParenChar. Example: a remainder x
		/// becomes the characters Bang, OpenParen, x, CloseParen.
		/// </summary>
		public Flowable BuildAppendExpression(Environment env, Globals globals) {
			return env.lookupVariable(TransformationSymbols.CcElseIf).apply(
				env.lookupVariable(TransformationSymbols.StringKeyword).apply(
					((Sexp) KnownAtoms.BangChar).crossCons(
						((Sexp) KnownAtoms.OpenParenChar).crossCons(
							env.lookupVariable(TransformationSymbols.Condition).crossAppend(
								((Sexp) KnownAtoms.CloseParenChar).crossCons((Flowable) Compound.nil)))),
					(Flowable) null, globals).crossCons((Flowable) Compound.nil),
				(Flowable) null, globals);
		}//end rule

		/// <summary>
		/// Same matching as ParseStringOperand, used by rule 0.
		/// </summary>
		public Flowable ParseSingleStringOperand(Compound exp, Environment env, Globals globals) {
			Frame emptyFrame = PairFrame.nil;
			Frame dframe = emptyFrame;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ParseSingleStringAtom (exp.car, dframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable ParseSingleStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (exp is StringAtom) {
				return MatchSingleKeywordSequence(((StringAtom) exp).toCharList(), cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}//end rule

		public Flowable MatchSingleKeywordSequence(Compound exp,Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterN)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterO)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.LetterT)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil && exp.car.equalp(KnownAtoms.SpaceChar)) {
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSingleStringSegment (exp, exp, cframe, env, globals);
		}//end rule

		public Flowable BindSingleStringSegment(Compound exp,Compound iseg, Frame cframe, Environment env, Globals globals) {
			return cframe = cframe.addBinding((new Binding(TransformationSymbols.Condition, (Flowable) new SegmentAtom(exp, Compound.nil))));
		}//end rule

		/// <summary>
		/// Rule 0 output: identical to BuildAppendExpression except that the outer operator is CcIf
		/// instead of CcElseIf.
		/// </summary>
		public Flowable BuildAppendExpressionDefault(Environment env, Globals globals) {
			return env.lookupVariable(TransformationSymbols.CcIf).apply(
				env.lookupVariable(TransformationSymbols.StringKeyword).apply(
					((Sexp) KnownAtoms.BangChar).crossCons(
						((Sexp) KnownAtoms.OpenParenChar).crossCons(
							env.lookupVariable(TransformationSymbols.Condition).crossAppend(
								((Sexp) KnownAtoms.CloseParenChar).crossCons((Flowable) Compound.nil)))),
					(Flowable) null, globals).crossCons((Flowable) Compound.nil),
				(Flowable) null, globals);
		}//end rule

	}

}
