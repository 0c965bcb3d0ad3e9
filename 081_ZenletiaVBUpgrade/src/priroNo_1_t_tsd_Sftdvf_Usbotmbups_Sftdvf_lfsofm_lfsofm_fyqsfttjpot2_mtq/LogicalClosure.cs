/*
 * Implements four small pattern-matching procedures for an s-expression evaluator inside one
 * closure class, with closureid choosing which one apply runs. Each procedure first matches the
 * argument list through a chain of helper methods that return either a binding frame or the shared
 * empty stream on mismatch. On a match the closure's environment is extended with that frame and a
 * body method produces the result. When the caller passes CallXOperatorSymbol as exp, the body is
 * deferred through flatmap and reaches call with a numeric label instead of running directly.
 * Mismatches fall back to returning exp, an empty stream, or an exception.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	/// <summary>
	/// Serializable closure atom whose behaviour is selected by closureid; getcopy keeps the id
	/// when rebinding to a new environment.
	/// </summary>
	[Serializable]
	public class LogicalClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Selects the branch in apply: 3 checks IntegerSymbol and yields TRUE, 2 binds XSymbol and
		/// yields FALSE, 1 binds the operands of a SqlLikeSymbol form and applies a predicate, 0
		/// checks BooleanSymbol and yields TRUE. Other values match no case in apply.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is not stored; only env reaches the base class, and that is the
		/// environment apply later extends with match frames.
		/// </summary>
		public LogicalClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}

		/// <summary>
		/// Accepts only a one-element argument list; an empty list or one with two or more elements
		/// yields theEmptyStream. Matching starts from an empty PairFrame, so a successful match
		/// returns a frame with no bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateHeadFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHeadFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The helper's result replaces exp, and null means the functor check against
			// IntegerSymbol failed. A non-null result is treated as a Compound and its rest is
			// handed to EvaluateTail.
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.IntegerSymbol)))
			{
				return EvaluateTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			// The form must carry nothing after its functor: a nil rest returns the frame built so
			// far, while any further element is a mismatch and gives theEmptyStream.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 3, reached as label 2 in call; it ignores the extended environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}
		/// <summary>
		/// Matches a one-element list and binds XSymbol to that element without any functor check,
		/// so any single argument matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The empty branch falls through to the theEmptyStream return below, covering an empty
			// list or more than one element.
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				return cframe;
			}
			
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
		}
		/// <summary>
		/// Body for closureid 2; apply has no deferred path for this closure, so it runs directly
		/// even when exp is CallXOperatorSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
		}
		/// <summary>
		/// Same single-argument rule as EvaluateHead, but the element must pass the SqlLikeSymbol
		/// functor check and its remaining elements are bound rather than required to be empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateOperandFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.SqlLikeSymbol)))
			{
				return BindOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// At least one operand is required after the functor, so nil yields theEmptyStream. The
		/// first operand is bound to TypeSymbol and the rest goes on to BindOperandSegment; for (f
		/// a b c) TypeSymbol gets a and the segment covers (b c), while for (f a) the segment
		/// covers the empty list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.TypeSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (exp.car)));
				exp = exp.cdr;
			}
			return BindOperandSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Cannot fail: binds RefSymbol to a SegmentAtom over the remaining operands ending at
		/// Compound.nil and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
				return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ReservedSymbols.RefSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))));
		}
		/// <summary>
		/// Body for closureid 1, reached as label 1 in call: looks up the procedure bound to
		/// BooleanTypePredicateSymbol and applies it to a list built by crossCons of TypeSymbol's
		/// value onto the empty compound, with exp passed as null. The TypeSymbol binding comes
		/// from BindOperands, which is why callers pass the environment adjoined with the match
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupApplyOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(ReservedSymbols.BooleanTypePredicateSymbol).apply(env.lookupVariable(ReservedSymbols.TypeSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) (null), globals);
		}
		/// <summary>
		/// Same single-argument shape as EvaluateHead, checking BooleanSymbol instead of
		/// IntegerSymbol; success yields an empty frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (! (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateArgumentFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (null != (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ReservedSymbols.BooleanSymbol)))
			{
				return EvaluateArgumentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// As in EvaluateTail, a nil rest accepts with the current frame and anything else is a
		/// mismatch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateArgumentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body for closureid 0, reached as label 0 in call; returns TRUE regardless of the
		/// environment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrueDefault(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
		}

		/// <summary>
		/// Re-entry point for the deferred bodies that apply schedules through
		/// GenericInternalFunction. The label picks the body, arg's head is the match frame to
		/// adjoin to the closure environment, and state[0] holds the Globals captured when apply
		/// built the function.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
			// Labels are not closure ids: 2 serves closureid 3, 1 serves closureid 1 and 0 serves
			// closureid 0. An unknown label leaves res null.
			switch (label)
			{
				case 2 :
					// The adjoined environment passes through the static
					// InternalFunction.addjoinresult field, so each call overwrites whatever value
					// an earlier call left there.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					res = ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]));
					break;
				case 1 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					res = LookupApplyOperands(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]));
					break;
				case 0 :
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (arg.getHead()));
					res = ReturnTrueDefault(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) (state[0]));
					break;
			}
			return res;
		}

		/// <summary>
		/// Runs the matcher chosen by closureid on args, then either evaluates the body at once or,
		/// when exp is CallXOperatorSymbol, maps the body over the match stream so that each frame
		/// goes through call. The direct path uses only the head frame of the match.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flow = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable subflow = null;
			switch (closureid)
			{
				case 3:
					subflow = EvaluateHead(args, env, globals);
					if (! (subflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						// Any exp other than CallXOperatorSymbol evaluates the body once, in the
						// environment extended with the first frame of the match.
						if (! (exp == ReservedSymbols.CallXOperatorSymbol))
						{
							flow = ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (subflow.getHead())), globals);
						}
						else
						{
							// Label 2 makes call run ReturnTrue for each frame, and globals is
							// captured in the state array as state[0].
							flow =subflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this), 2, new object[]{globals})));
						}
					}
					break;
				case 2:
					// There is no CallXOperatorSymbol check in this case, so a match always takes
					// the direct path.
					subflow = BindHead(args, env, globals);
					if (! (subflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						flow = ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (subflow.getHead())), globals);
					}
					break;
				case 1:
					subflow = EvaluateFirstOperand(args, env, globals);
					if (! (subflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! (exp == ReservedSymbols.CallXOperatorSymbol))
						{
							flow = LookupApplyOperands(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (subflow.getHead())), globals);
						}
						else
						{
							// Label 1 makes call run LookupApplyOperands for each frame.
							flow =subflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this), 1, new object[]{globals})));
						}
					}
					break;
				case 0:
					subflow = EvaluateArguments(args, env, globals);
					if (! (subflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
					{
						if (! (exp == ReservedSymbols.CallXOperatorSymbol))
						{
							flow = ReturnTrueDefault(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) (subflow.getHead())), globals);
						}
						else
						{
							// Label 0 makes call run ReturnTrueDefault for each frame.
							flow =subflow.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) (new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) (this), 0, new object[]{globals})));
						}
					}
					break;
			}
			// Mismatch handling shared by the four ids: in CallXOperatorSymbol mode the result is
			// an empty stream, a SymbolAtom exp is returned unchanged, and any other exp raises
			// OutOfTheLanguageException. For example, closureid 2 given two arguments returns exp
			// itself when exp is a SymbolAtom.
			if (subflow == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == ReservedSymbols.CallXOperatorSymbol)
				{
					flow =Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					flow =exp;
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return flow;
		}
		/// <summary>
		/// Produces a closure with the same closureid bound to a different environment; passing
		/// null globals has no effect because the constructor does not use that argument.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new LogicalClosure(closureid, env, null);
		}
	}
}
