/*
 * Rewrites an argument list by matching it against one of four fixed patterns, chosen by
 * closureid, and building a replacement expression from what the match bound. The matcher methods
 * walk the pattern left to right, threading a Frame of bindings, and each returns either that
 * frame or KStream.theEmptyStream on failure. Where a step can succeed more than once, flatmap and
 * interleave fan the frames out and call back into call with a numeric label and a state array.
 * apply adjoins a matched frame to the closure's environment, and the Build and Compute methods
 * look the bound names up again to assemble the result.
 */
using System;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	/// <summary>
	/// Represents a procedure object.
	/// </summary>
	[Serializable]
	public class ExpressionClosure: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The closure's id.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="cid">The procedure's id.</param>
		/// <param name="env">An environment.</param>
		public ExpressionClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			// apply and call both switch on this id; ids 0 to 3 each have their own pattern and
			// builder.
			closureid = cid;
		}

		/// <summary>
		///Applies the procedure to some arguments (exp).
		/// </summary>
		/// <param name="args">The arguments to apply the procedure to.</param>
		/// <param name="exp">The compound expression to be evaluated.</param>
		/// <param name="globals">The globals attached to the program</param>
		/// <returns>A flowable of instances S-Expressions(a solution).<see cref="Zenletia.Kablok.Runtime.parser.sexpressions.Sexp"/></returns>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// result stays null until a case builds a rewrite or the no-match branch below fills
			// it in.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			// res holds the stream of matching frames; the no-match check below compares it to
			// KStream.theEmptyStream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Each case runs one matcher over args with the closure's own env, then builds a
			// result from the matched bindings.
			switch(closureid)
			{
				// Pattern: IntMarker with no operands, then ValInArrayMarker wrapping a CallMarker
				// form and ListEndSymbol; the CallMarker form binds Str and Start, and the builder
				// yields CastMarker(IntMarker(), ValInArrayMarker(Str, Start)).
				case  3: 
					res = EvaluateSequence(args, env, globals);
					if (res != KStream.theEmptyStream)
					{
						// Unless exp is CallXOperator, only the first matching frame is adjoined
						// and rewritten; with CallXOperator every frame is rewritten through call
						// label 12.
						if (exp != SymbolRegistry.CallXOperator)
							result = ComputeCrossProduct(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())), globals);
						else 
							return res.flatmap(new GenericInternalFunction(this, 12, new object[]{globals}));
					}
					// Falls through to the no-match check, which sees a non-empty res and so
					// returns the result built above.
					break;
				// Pattern: any first argument, bound as F, then a ParamMarker form containing a
				// BaseMarker() element; the builder rebuilds the call with that element replaced.
				case  2: 
					res = EvaluateBindingChain(args, env, globals);
					if (res != KStream.theEmptyStream)
					{
						// As in case 3, CallXOperator selects all frames, here through call label
						// 5, and otherwise only the first.
						if (exp != SymbolRegistry.CallXOperator)
							result = BuildLookupProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())), globals);
						else 
							return res.flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
					}
					break;
				// Pattern: a RefParamMarker form with one operand, bound as LeftSide, followed by
				// exactly one more argument, bound as RightSide.
				case  1: 
					res = EvaluateDefinitionList(args, env, globals);
					if (res != KStream.theEmptyStream)
					{
						// For all frames, call label 2 repeats the BuildCallProcedure step for
						// each one.
						if (exp != SymbolRegistry.CallXOperator)
							result = BuildCallProcedure(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())), globals);
						else 
							return res.flatmap(new GenericInternalFunction(this, 2, new object[]{globals}));
					}
					break;
				// Pattern: exactly one argument, a SeqMarker form with no operands; nothing is
				// bound, so the frame is empty.
				case  0: 
					res = EvaluateCallHead(args, env, globals);
					if (res != KStream.theEmptyStream)
					{
						// For all frames, call label 0 runs BuildEmptyCall once per matching
						// frame.
						if (exp != SymbolRegistry.CallXOperator)
							result = BuildEmptyCall(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(res.getHead())), globals);
						else 
							return res.flatmap(new GenericInternalFunction(this, 0, new object[]{globals}));
					}
					break;
			}
			// No pattern matched, so the outcome depends on exp alone.
			if ((res == KStream.theEmptyStream))
			{
				// Under CallXOperator an empty stream reports that this rule produced nothing.
				if((exp == SymbolRegistry.CallXOperator))
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					// A SymbolAtom exp is handed back unchanged as the result.
					result = exp;
				}
				else
				{
					// Any other exp is reported as an expression outside the language.
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			// After a successful first-frame rewrite, this returns the Flowable built in the case.
			return result;
		}

		/// <summary>
		/// Create a copy of the closure.
		/// </summary>
		/// <param name="env">An environment</param>
		/// <returns>A clone ClosureAtom</returns>
		/// <see cref="Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom"/>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			// The copy keeps the same pattern id but is bound to the given environment; globals is
			// passed as null.
			return new ExpressionClosure(closureid, env, null);
		}

		/// <summary>
		/// Continuation entry for flatmap and interleave: label picks the step, arg is the current
		/// frame or solution, and state holds the values captured when the continuation was
		/// created.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Labels 12, 5, 2 and 0 rewrite one frame per solution for the CallXOperator path
				// of apply; the adjoined environment is stored in InternalFunction.addjoinresult
				// before use.
				case 12:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = ComputeCrossProduct(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Labels 11, 10, 9, 7, 6, 3 and 1 continue a match on the rest of a list,
				// state[0], using the frame produced by the previous step as arg.
				case 11:
					result = EvaluateLastElement((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 10:
					result = ReturnFrameForMarker((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 9:
					result = EvaluateSingleExpression((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Label 8 ignores arg: the expression and the frame to match against were both
				// captured in state by EvaluateSecondArgument.
				case 8:
					result = EvaluateAsExpression((Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				case 7:
					result = EvaluateSoleOperand((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 6:
					result = ReturnFrameIfMatchesMarker((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 5:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = BuildLookupProcedure(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Label 4 resumes the segment search one element past the split that already
				// matched, with the same segment start and the frame from before S1 was bound.
				case 4:
					result = EvaluateSegmentSequence(((Compound)state[0]).cdr, (Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[3], (Zenletia.Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				case 3:
					result = EvaluateSegmentEntry((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 2:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = BuildCallProcedure(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 1:
					result = BindDefinitionName((Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				case 0:
					InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
					result = BuildEmptyCall(InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
					break;
			}
			return result;
		}

		/// <summary>
		/// Starts the case 3 match: the first element must be IntMarker with no operands, and label
		/// 11 then checks the rest of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Matching begins from an empty frame; each successful step returns an extended one.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrameptr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				// Empty args cannot match, so the nil branch yields no frames.
				return EvaluateHeadExpression(exp.car, newFrameptr, env, globals).flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one remaining element; for example (A) matches it against
		/// ValInArrayMarker, while () or (A B) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLastElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateSingleOperand(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// When the check succeeds, the returned expression is used as a Compound whose cdr
			// holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ValInArrayMarker)) != null)
			{
				// The ValInArrayMarker operands are matched in sequence, first a CallMarker form,
				// then ListEndSymbol.
				return EvaluateSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first operand is matched as a CallMarker form; label 10 then requires the remaining
		/// operands to be exactly ListEndSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return EvaluateFunctorOperands(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for a one-element list equal to ListEndSymbol, returning the frame
		/// unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameForMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(CompoundCache.ListEndSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a CallMarker form and passes its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)
			{
				return EvaluateArgumentTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first CallMarker operand must be a DotMarker form, which binds Str; label 9 then
		/// requires exactly one more operand, the ParamMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return EvaluateFunctorBinding(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One-element tail check: the sole element is matched as a ParamMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateFunctorBody(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a ParamMarker form whose operands bind Start and then an argument part.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)
			{
				return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Start to the first operand whatever it is, then requires exactly one more operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// addBinding returns the extended frame, which replaces cframe for the rest of the
				// match.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Start, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateSecondArgument(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The second ParamMarker operand has two alternatives: either it is ArgumentSymbol itself,
		/// or it is a nested CallMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
			// The direct ArgumentSymbol test runs now; the nested form test is deferred behind a
			// promise.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = ReturnFrameIfEquals(exp, cframe, env, globals);
			// interleave merges the frames from both alternatives; the promise receives the same
			// frame, so the second alternative starts from the same bindings as the first.
			return res.interleave(new GenericPromise(this, 8, new object[]{exp, oldcframe, env, globals}));
		}

		/// <summary>
		/// Promise target for label 8, matching the nested CallMarker alternative.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAsExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateFunctorTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Compares the whole expression, not a list, with ArgumentSymbol and returns the frame
		/// unchanged on equality.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEquals(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp.equalp(CompoundCache.ArgumentSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a CallMarker form for the nested alternative of the second argument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.CallMarker)) != null)
			{
				return EvaluateArgumentsChain(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First operand must be IdMarker(PairIdSymbol); label 7 then requires exactly one more
		/// operand, a ParamMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentsChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return EvaluateFunctorPair(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 7, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// One-element tail check feeding the ParamMarker match of the nested call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSoleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateFunctorCall(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a ParamMarker form and hands its operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)
			{
				return EvaluateCallArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// First operand must be a DotMarker form checked against Str; label 6 then requires the
		/// rest to be exactly ArgumentSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return EvaluateFunctorWithMarker(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for the one-element list (ArgumentSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfMatchesMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(CompoundCache.ArgumentSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a DotMarker form inside the nested call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorWithMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)
			{
				return EvaluateWithFrameCheck(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The first operand must equal the value already bound to Str by BindFirstValue, so the
		/// same name must appear in both DotMarker forms; for example Str bound to x accepts
		/// DotMarker(x, ...) and rejects DotMarker(y, ...).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithFrameCheck(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// getBinding(Str) relies on Str having been bound earlier in this match; in the case 3
			// chain BindFirstValue always runs before this step.
			if ((exp != Compound.nil) && cframe.getBinding(SymbolRegistry.Str).firstValue().equalp(exp.car))
			{
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// After the Str operand, exactly one operand must remain.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateAfterMarker(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The remaining operand must be IdMarker applied to IdSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAfterMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)
			{
				return ReturnFrameIfNotMarker(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for the one-element list (IdSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(CompoundCache.IdSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches IdMarker and requires its only operand to be PairIdSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)
			{
				return ReturnFrameIfNotTag(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for the one-element list (PairIdSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNotTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(CompoundCache.PairIdSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches the DotMarker form that first binds Str.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DotMarker)) != null)
			{
				return BindFirstValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Binds Str to the first DotMarker operand, then requires exactly one more operand, which
		/// must be IdMarker(BoundIdSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				// This binding is later read by EvaluateWithFrameCheck and by ComputeCrossProduct.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Str, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateBoundBody(exp.car, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches IdMarker and requires its operand to be BoundIdSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBoundBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IdMarker)) != null)
			{
				return ReturnFrameForTag(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for the one-element list (BoundIdSymbol).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameForTag(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil) && exp.car.equalp(CompoundCache.BoundIdSymbol))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches IntMarker and requires it to have no operands at all.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.IntMarker)) != null)
			{
				return ReturnFrameIfNil(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when the operand list is empty; IntMarker(a) fails here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Looks up Str and Start in the adjoined environment and builds CastMarker(IntMarker(),
		/// ValInArrayMarker(Str, Start)); crossCons builds the argument lists from the looked-up
		/// values, ending with Compound.nil.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeCrossProduct(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.CastMarker).apply(env.lookupVariable(SymbolRegistry.IntMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.ValInArrayMarker).apply(env.lookupVariable(SymbolRegistry.Str).crossCons(env.lookupVariable(SymbolRegistry.Start).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Case 2 match: binds F to the first argument, then requires exactly one more argument, a
		/// ParamMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrameptr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				// F takes the first argument as is; no shape check is made on it.
				newFrameptr = newFrameptr.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.F, exp.car));
				exp = exp.cdr;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
			// For example (f P) continues with P, while (f) or (f P Q) fail.
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateFunctorClause(exp.car, newFrameptr, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a ParamMarker form whose operand list is searched for a BaseMarker() element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ParamMarker)) != null)
			{
				return EvaluateClauseArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// The segment search starts with the segment start and the current position both at the
		/// first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClauseArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateSegmentSequence(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Searches for a split point: S1 spans from iseg up to exp, and the element at exp must be
		/// BaseMarker() with no operands; S2 then gets the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame oldcframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// S1 is bound to this SegmentAtom before the loop, and setEnd stretches it as the scan
			// moves, so the bound segment always ends where the current candidate starts.
			SegmentAtom sa = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S1, sa));
			// Example: operands (a BaseMarker() b) first try the empty prefix, fail on a, then
			// stretch S1 to (a) and match, giving S2 = (b).
			while ((exp != Compound.nil))
			{
				if ((res = EvaluateExpressionList(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// On the first successful split, the remaining splits are produced lazily by
					// the label 4 promise, which builds a fresh SegmentAtom, so the S1 bound in
					// this match is not changed afterwards.
					return res.interleave(new GenericPromise(this, 4, new object[]{exp, iseg, oldcframe, env, globals}));
				}
				else 
				{
					exp = exp.cdr;
					sa.setEnd(exp);
				}
			}
			// Reached with exp at nil, so this always returns the empty stream when no split
			// matched.
			return EvaluateExpressionList(exp, cframe, env, globals);
		}

		/// <summary>
		/// Matches the element at the split as BaseMarker(); label 3 then binds the rest of the
		/// list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateExpressionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil))
			{
				return EvaluateFunctorSegment(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 3 target: whatever follows the BaseMarker element is taken as the S2 segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSegmentEntry(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// S2 spans from exp to the end of the list; an empty rest still succeeds, with an
			// empty segment.
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S2, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Requires a BaseMarker form with no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.BaseMarker)) != null)
			{
				return ReturnFrameIfNilSegment(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only when BaseMarker has an empty operand list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNilSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Rebuilds the case 2 call as CallMarker(F, ParamMarker(S1..., base, S2...)), where base
		/// replaces the matched BaseMarker() element.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildLookupProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound lookupArguments;
			// The one-element argument list (LookupSymbol) is built once and stored in
			// CompoundCache for later calls.
			if (CompoundCache.LookupArguments != null)
			{
				lookupArguments = CompoundCache.LookupArguments;
			}
			else 
			{
				lookupArguments = new Compound(CompoundCache.LookupSymbol, Compound.nil);
				CompoundCache.LookupArguments = lookupArguments;
			}
			((Sexp)env.defineVariable(SymbolRegistry.MyBase, env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.ThisMarker).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.IdMarker).apply(lookupArguments, null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callProcedure = env.lookupVariable(SymbolRegistry.CallMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable functionName = env.lookupVariable(SymbolRegistry.F);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable paramProcedure = env.lookupVariable(SymbolRegistry.ParamMarker);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstSegment = env.lookupVariable(SymbolRegistry.S1);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable baseValue;
			// Any value of GenerateCsharp other than Globals.FALSE wraps the base in a cast.
			if (env.lookupVariable(SymbolRegistry.GenerateCsharp).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound userTypeArguments;
				// The (UserTypeSymbol) argument list is cached in CompoundCache the same way as
				// the lookup arguments.
				if (CompoundCache.UserTypeArguments != null)
				{
					userTypeArguments = CompoundCache.UserTypeArguments;
				}
				else 
				{
					userTypeArguments = new Compound(CompoundCache.UserTypeSymbol, Compound.nil);
					CompoundCache.UserTypeArguments = userTypeArguments;
				}
				// Builds CastMarker(UserTypeMarker(UserTypeSymbol), MyBase).
				baseValue = env.lookupVariable(SymbolRegistry.CastMarker).apply(env.lookupVariable(SymbolRegistry.UserTypeMarker).apply(userTypeArguments, null, globals).crossCons(env.lookupVariable(SymbolRegistry.MyBase).crossCons(Compound.nil)), null, globals);
			}
			else 
			{
				// Without the flag, the base is MyBase as defined above.
				baseValue = env.lookupVariable(SymbolRegistry.MyBase);
			}
			// crossAppend splices the S1 and S2 segments around baseValue; for example S1 = (a),
			// S2 = (b) gives ParamMarker(a, base, b).
			return callProcedure.apply(functionName.crossCons(paramProcedure.apply(firstSegment.crossAppend(baseValue.crossCons(env.lookupVariable(SymbolRegistry.S2).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Case 1 match: the first argument must be a one-operand RefParamMarker form, and label 1
		/// then binds the rest.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrameptr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil))
			{
				return EvaluateDefinitionHead(exp.car, newFrameptr, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Label 1 target: exactly one argument must remain, and it is bound as RightSide.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionName(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.RightSide, exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches a RefParamMarker form, whose single operand becomes LeftSide.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateDefinitionHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.RefParamMarker)) != null)
			{
				return BindDefinitionValue(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Requires exactly one operand; RefParamMarker(x) binds LeftSide to x, while
		/// RefParamMarker() or RefParamMarker(x, y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDefinitionValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.LeftSide, exp.car));
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds RefParamMarker(DotMarker(LeftSide, RightSide)); for example (RefParamMarker(x),
		/// y) becomes RefParamMarker(DotMarker(x, y)).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCallProcedure(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.RefParamMarker).apply(env.lookupVariable(SymbolRegistry.DotMarker).apply(env.lookupVariable(SymbolRegistry.LeftSide).crossCons(env.lookupVariable(SymbolRegistry.RightSide).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
		}

		/// <summary>
		/// Case 0 match: the argument list must hold exactly one element, a SeqMarker form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame newFrameptr = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
			{
				return EvaluateCallFunctor(exp.car, newFrameptr, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Matches SeqMarker and then requires it to have no operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCallFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqMarker)) != null)
			{
				return ReturnFrameIfEmptyCall(((Compound)exp).cdr, cframe, env, globals);
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Succeeds only for an empty SeqMarker operand list, returning the still-empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEmptyCall(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp == Compound.nil))
			{
				return cframe;
			}
			else 
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// Builds SeqMarker applied to an empty argument list; the matched frame adds no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyCall(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolRegistry.SeqMarker).apply(Compound.nil, null, globals);
		}
	}
}
