/*
 * Implements a rule closure for the Kablok evaluator whose behaviour is chosen by closureid: 0
 * evaluates an operand with eval, 1 splits an expression into functor and rest and rebuilds it by
 * mapping eval-depth-first over the rest, 2 applies eval-depth-first to one operand, and 3 binds
 * five arguments and returns block. Each branch of apply first binds its arguments into a fresh
 * Frame and gets the empty stream on an arity mismatch. It then runs the body in env adjoined with
 * that frame. Bodies reach each other through names looked up in the environment, and streams with
 * many solutions are extended through GenericInternalFunction callbacks into call.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_TfmSvmft_BEPDPNNPO_mtq
{
	[System.Serializable]
	public class RuleClosure:ClosureAtom
	{
		/// <summary>
		/// Needs exactly five elements and binds them in order to reference, dummy-value, ref-str,
		/// assignment and block, so a call with (r d s a b) gives block = b; any other length
		/// yields the empty stream, which apply treats as no match.
		/// </summary>
		public Flowable BindFiveArguments(Compound exp, Environment env, Globals globals)
		{
			Frame frame;


			frame = PairFrame.nil;

			if (exp.Length() == 5)
			{
				frame = frame.addBinding(new Binding(RuleSymbols.Reference, (Flowable) exp.car));
				exp = exp.cdr; // reference
				frame = frame.addBinding(new Binding(RuleSymbols.DummyValue, (Flowable) exp.car));
				exp = exp.cdr; // dummy-value
				frame = frame.addBinding(new Binding(RuleSymbols.RefStr, (Flowable) exp.car));
				exp = exp.cdr; // ref-str
				frame = frame.addBinding(new Binding(RuleSymbols.Assignment, (Flowable) exp.car));
				exp = exp.cdr; // assignment
				frame = frame.addBinding(new Binding(RuleSymbols.Block, (Flowable) exp.car));
				exp = exp.cdr; // block
				return frame;
			}

			return KStream.theEmptyStream;
		}

		public Flowable LookupBlock(Environment env, Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Block);
		}

		public Flowable ExpandSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame frame;


			frame = PairFrame.nil;

			// Accepts exactly one argument: nil args or a second element both give the empty
			// stream.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				return ExpandWithFrame(exp.car, frame, env, globals);
			}
		}

		/// <summary>
		/// Returns a stream of frames, and each frame from EvaluateExpression goes through call
		/// label 0, which adds original-structure bound to exp.
		/// </summary>
		public Flowable ExpandWithFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable old;


			// Generar una secuencia de restricciones encadenada y extenderla a multiples soluciones.
			old = EvaluateExpression(exp, cframe, env, globals);
			return old.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals })); 
		}

		public Flowable AddOriginalStructure(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(RuleSymbols.OriginalStructure, (Flowable) exp)); // original-structure
			return cframe;
		}

		/// <summary>
		/// When wfeCheckExpression returns null the result is the empty stream; otherwise its
		/// result is treated as a Compound.
		/// </summary>
		public Flowable EvaluateExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			exp = WfeHelper.wfeCheckExpression(exp);
			if (exp != null)
			{
				return ExpandSegments((Compound) exp, cframe, env, globals); 
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		/// <summary>
		/// For (f a b) this binds functor = f and passes (a b) on; an empty compound gives the
		/// empty stream.
		/// </summary>
		public Flowable ExpandSegments(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp != Compound.nil)
			{ // functor
				cframe = cframe.addBinding(new Binding(RuleSymbols.Functor, (Flowable) exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}

			return MakeRestSegment(exp, exp, cframe, env, globals);
		}

		public Flowable MakeRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{

			// rest is bound to a SegmentAtom over the remaining elements, so (a b) becomes a
			// segment of a and b ending at nil.
			return cframe = cframe.addBinding(new Binding(RuleSymbols.Rest, (Flowable) new SegmentAtom(exp, Compound.nil))); // rest
		}

		/// <summary>
		/// Runs in an environment that holds functor and rest. new-rest is map-segment applied to a
		/// fresh closure with id 2 and rest, so each rest element goes through eval-depth-first.
		/// result is eval applied to functor and env.optimize(), and the value it returns is then
		/// applied to new-rest. Both defined values are forced before result is looked up.
		/// </summary>
		public Flowable ApplyRuleExpansion(Environment env, Globals globals)
		{

			// Aplicar regla personalizada de clase patron + regla de recurrencia
			((Sexp) env.defineVariable(RuleSymbols.NewRest, env.lookupVariable(RuleSymbols.MapSegment).apply(new RuleClosure(2, env, globals).crossCons(env.lookupVariable(RuleSymbols.Rest).crossCons(Compound.nil)), null, globals))).forceAllSolutions(); // new-rest, map-segment, rest
			((Sexp) env.defineVariable(RuleSymbols.Result, env.lookupVariable(RuleSymbols.Eval).apply(env.lookupVariable(RuleSymbols.Functor).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(RuleSymbols.NewRest).crossAppend(Compound.nil), null, globals))).forceAllSolutions(); // result, eval, functor, optimize, new-rest, append
			return env.lookupVariable(RuleSymbols.Result); // result
		}

		public Flowable BindOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame;


			frame = PairFrame.nil;

			// Same single-argument check as ExpandSingleArgument, and the argument is bound to x.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				frame = frame.addBinding(new Binding(RuleSymbols.Operand, (Flowable) exp.car)); // x
				return frame;
			}
		}

		public Flowable EvalDepthFirstOperand(Environment env, Globals globals)
		{
			// Calls whatever eval-depth-first resolves to in env, with x as its only argument.
			return env.lookupVariable(RuleSymbols.EvalDepthFirst).apply(env.lookupVariable(RuleSymbols.Operand).crossCons(Compound.nil), null, globals); // x, eval-depth-first
		}

		public Flowable BindRawOperand(Compound exp, Environment env, Globals globals)
		{
			Frame frame;


			frame = PairFrame.nil;

			if (exp == Compound.nil || exp.cdr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
			{
				frame = frame.addBinding(new Binding(RuleSymbols.Operand, (Flowable) exp.car)); // x
				return frame;
			}
		}

		public Flowable EvalOperandResult(Environment env, Globals globals)
		{
			((Sexp) env.defineVariable(RuleSymbols.Result, env.lookupVariable(RuleSymbols.Eval).apply(env.lookupVariable(RuleSymbols.Operand).crossCons(((Sexp) env.optimize()).crossCons(Compound.nil)), null, globals))).forceAllSolutions(); // result, eval, x, optimize
			return env.lookupVariable(RuleSymbols.Result); // result
		}

		/// <summary>
		/// Selects the branch in apply and is kept by getcopy; a value outside 0 to 3 matches no
		/// case, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only env goes to the base; globals reaches each call through apply instead.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals):  base(env)
		{
			this.closureid = cid;
		}

		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable Result = default(Flowable);
			Flowable outresult = default(Flowable);
			switch (closureid)
			{
				case 2: // map-segment
					outresult = BindOperand(args, env, globals); 
					// This is a reference comparison with the shared empty-stream object, and on a
					// match only the head frame is used.
					if (outresult != KStream.theEmptyStream)
					{
						Result = EvalDepthFirstOperand(env.adjoin((Frame) outresult.getHead()), globals); 
					}

					break;
				case 3:
					outresult = BindFiveArguments(args, env, globals); 
					if (outresult != KStream.theEmptyStream)
					{
						Result = LookupBlock(env.adjoin((Frame) outresult.getHead()), globals); 
					}

					break;
				case 1: // eval-depth-first
					outresult = ExpandSingleArgument(args, env, globals); 
					if (outresult != KStream.theEmptyStream)
					{
						// Without callxoperator only the first frame is expanded; with it, every
						// frame is expanded through call label 1 and the results are flattened.
						if (exp != RuleSymbols.CallXOperator)
						{
							Result = ApplyRuleExpansion(env.adjoin((Frame) outresult.getHead()), globals); 
						}
						else
						{
							Result = outresult.flatmap(new GenericInternalFunction(this, 1, new object[] { globals })); 
						}

					}

					break;
				case 0: // optimize
					outresult = BindRawOperand(args, env, globals); 
					if (outresult != KStream.theEmptyStream)
					{
						Result = EvalOperandResult(env.adjoin((Frame) outresult.getHead()), globals); 
					}

					break;
			}

			// When binding failed, callxoperator yields no solutions, a symbol comes back
			// unchanged, and anything else throws OutOfTheLanguageException.
			if (outresult == KStream.theEmptyStream)
			{
				if (exp == RuleSymbols.CallXOperator)
				{
					Result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					Result = exp; // Programacion logica No se que es un simbolo!!!
				}
				else
				{
					throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}

			}

			return Result;
		}

		public override ClosureAtom getcopy(Environment env)
		{
			// Rebinds the same branch to a new environment; null globals is harmless because the
			// constructor ignores it.
			return new RuleClosure(this.closureid, env, null); // curryglobals
		}

		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable Result = default(Flowable);
			switch (label)
			{
				case 1: // GenericInternalFunction 
					// The adjoined environment is stored in the static
					// InternalFunction.addjoinresult, which all callers share, before the
					// expansion runs in it.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					Result = ApplyRuleExpansion(InternalFunction.addjoinresult, (Globals) state[0]); 
					break;

				case 0: // GenericInternalFunction 
					// state holds exp, env and globals as packed by ExpandWithFrame, and arg is a
					// single frame, not a stream.
					Result = AddOriginalStructure((Sexp) state[0], (Frame) arg, (Environment) state[1], (Globals) state[2]); 
					break;

			}

			return Result;
		}
	}
}
