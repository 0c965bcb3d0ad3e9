/*
 * Implements a rule-selecting closure: closureid 1, 2 and 3 each return their single argument,
 * while closureid 0 matches a two-operand goal whose functor is AmpLtGt and then runs a handler
 * found by hash lookup for one of its operands. Matching builds Frames of Bindings as lazy
 * Flowable streams: flatmap chains one step after another, and interleave combines alternative
 * branches. Each continuation is a GenericInternalFunction or GenericPromise holding a numeric
 * label and a state array, and the runtime passes these back into call, whose switch sends each
 * label to the next matcher step. apply runs the matcher for the chosen rule, adjoins the
 * resulting frame to the closure's environment and evaluates the rule body. When nothing matches,
 * apply returns a symbol argument unchanged, returns an empty stream, or throws.
 */
using System;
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

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
	
	/// <summary>
	/// The closure's environment is kept by the ClosureAtom base, so closureid is the only state
	/// this class adds.
	/// </summary>
	[Serializable] public class PrintGoal : ClosureAtom
	{
		/// <summary>
		/// Chooses which of the switch cases in apply runs. Values 0 to 3 have cases. With any
		/// other value no case runs, slbresult stays null, the empty-stream check is false, and
		/// apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Only the environment, which goes to the base, and the rule id are kept. The globals
		/// argument is not stored anywhere, which is why getcopy can pass null for it.
		/// </summary>
		public PrintGoal(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) 
		{
			closureid = cid;
			
		}

		/// <summary>
		/// A copy keeps the same rule id but is bound to the given environment, so it matches the
		/// same patterns while evaluating bodies in another scope.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new PrintGoal(closureid, env, null);
		}

		/// <summary>
		/// Each case first matches args into a stream of Frames for its rule. If that stream is not
		/// theEmptyStream, the case adjoins a frame to env and evaluates the rule body in that
		/// scope. The exp parameter only steers the CallxOperator handling and the no-match
		/// fallback below.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			switch(closureid)
			{
				// Rules 3, 2 and 1 evaluate with only the first frame (getHead) of the match
				// stream; any other frames are not used.
				case 3 : slbresult = this.MatchClosure3Arguments(args, env, globals);	if ((slbresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					flresult = this.EvaluateClosure3(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)slbresult.getHead()), globals);
				}
				break;
				case 2 : slbresult = this.MatchClosure2Arguments(args, env, globals);	if ((slbresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					flresult = this.EvaluateClosure2(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)slbresult.getHead()), globals);
				}
				break;
				case 1 : slbresult = this.MatchClosure1Arguments(args, env, globals);	if ((slbresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					flresult = this.EvaluateClosure1(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)slbresult.getHead()), globals);
				}
				break;
				case 0 : slbresult = this.MatchClosure0Arguments(args, env, globals);	if ((slbresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
				{
					// Outside CallxOperator only the head frame is evaluated. Under CallxOperator,
					// label 15 is flatmapped over every frame the matcher produced, so each
					// alternative binding of Op1 and Op2 gets its own EvaluateClosure0 result in
					// one flattened stream.
					if(exp != SymbolCatalog.CallxOperator)
					{
						flresult = this.EvaluateClosure0(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)slbresult.getHead()), globals);
					}
					else
					{
						flresult = slbresult.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
					}
				}
				break;
			}
			// Reached only when the matcher for the chosen rule found no frame. The outcome then
			// depends on exp alone: CallxOperator gets an empty stream, a SymbolAtom is returned
			// as is, and anything else is rejected with an exception.
			if (slbresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream )
			{
				if (exp == SymbolCatalog.CallxOperator)
				{
				    flresult = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
				    // A symbol comes back unevaluated, so a failed match of a symbol is a value
				    // and not an error.
				    flresult = exp;
				}
				else
				{
				    // Any non-symbol, non-CallxOperator expression that fails to match is treated
				    // as outside the language.
				    throw new OutOfTheLanguageException(exp);
				}
			}
			return flresult;
		}
		

		/// <summary>
		/// Accepts an argument list of zero or one element (either the list is nil or its cdr is
		/// nil) and binds the first element to NewFormLoadBody in a fresh frame. A list of two or
		/// more returns theEmptyStream, which apply reads as no match. The frame is returned
		/// directly as the Flowable, and apply casts its head back to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure3Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewFormLoadBody, exp.car));
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Returns the value the matcher bound, so rule 3 returns its single argument unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
		}
		


		/// <summary>
		/// Same argument rule and binding as MatchClosure3Arguments: at most one element, bound to
		/// NewFormLoadBody, otherwise theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewFormLoadBody, exp.car));
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Identity on the matched argument, exactly as EvaluateClosure3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
		}
		


		/// <summary>
		/// Same argument rule and binding as MatchClosure3Arguments. Changing one of these three
		/// matchers does not affect the other two.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.NewFormLoadBody, exp.car));
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Identity on the matched argument, exactly as EvaluateClosure3.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.NewFormLoadBody);
		}
		


		/// <summary>
		/// Rule 0 also takes at most one argument, but instead of binding it directly it passes the
		/// argument as a goal to MatchGoal, starting from an empty PairFrame. Longer lists return
		/// theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Arguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				{
					return MatchGoal(exp.car, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// First matches the operand patterns (Op1, Op2, FunctionId and the AmpDot bindings)
		/// through MatchAmpLtGt. Label 14 then adds Exp1, Exp2 and TheExpression to every resulting
		/// frame, so the final frames carry both the operand analysis and the raw operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchAmpLtGt(exp, cframe, env, globals);
			return slbresult.flatmap(new GenericInternalFunction(this, 14, new object[] { exp, env, globals }));
		}
		

		/// <summary>
		/// Records the whole goal as TheExpression. EvaluateClosure0 passes it to the handler found
		/// for the first operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTheExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TheExpression, exp));
			return cframe;
		}
		

		/// <summary>
		/// Entry point for label 14. It runs the second matching pass on the original goal with the
		/// frame produced by the first pass.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandsStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchAmpLtGtOperands(exp, cframe, env, globals);
		}
		


		/// <summary>
		/// Checks the AmpLtGt functor again, because this pass starts from the whole goal and not
		/// from the operand list used by MatchAmpLtGt. A different functor gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpLtGtOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLtGt)) != null)
			{
				return BindExp1AndExp2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Requires exactly two operands; any other length gives theEmptyStream. For operands (A
		/// B), Exp1 is bound to A and Exp2 to B. The two cdr steps only advance the local list and
		/// have no other effect.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExp1AndExp2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp1, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Exp2, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Uses WfeHelper.wfeFunctorCheckExpression to test that the goal's functor is AmpLtGt. A
		/// null result means it is not, giving theEmptyStream. On success only the operand list
		/// (the cdr) is passed on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpLtGt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpLtGt)) != null)
			{
				return MatchFirstOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// An empty operand list fails. Otherwise the first operand is matched against its
		/// alternatives, and label 12 continues with the rest of the list for each frame those
		/// alternatives yield.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
					slbresult = this.MatchFirstOperandAlternatives(exp.car, cframe, env, globals);
					return slbresult.flatmap(new GenericInternalFunction(this, 12, new object[] { exp.cdr, env, globals }));
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Allows at most one operand after the first, then matches it as the second operand.
		/// Together with the length check in BindExp1AndExp2, a goal only produces frames when it
		/// has exactly two operands.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	    {
			if((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				{
					return MatchSecondOperand(exp.car, cframe, env, globals);
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Offers two branches for the second operand: an AmpCall match that sets Op2 to TRUE, and
		/// the fallback through label 11 that sets Op2 to FALSE. Because they are interleaved, the
		/// fallback frame is produced alongside a call match, not only when the call match fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The incoming frame is saved for the promise, so the fallback branch starts from the
			// frame as it was before the call branch added its bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cpyframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchSecondOperandCall(exp, cframe, env, globals);
			return slbresult.interleave(new GenericPromise(this, 11, new object[] { exp, cpyframe, env, globals }));
		}
		

		/// <summary>
		/// Called through label 11 when the promise is forced. exp is not used, since the fallback
		/// needs only the saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondOperandFallbackStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.SecondOperandFallback(cframe, env, globals);
		}
		


		/// <summary>
		/// Adjoins the frame to the environment and flatmaps over Globals.FALSE, so label 10 binds
		/// Op2 to the value that comes from FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondOperandFallback(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe);
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.FALSE).flatmap(new GenericInternalFunction(this, 10, new object[] { cframe, env, globals }));
		}
		

		/// <summary>
		/// Records FALSE as Op2. EvaluateClosure0 then skips the second-operand handler for this
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOp2Fallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		


		/// <summary>
		/// Matches the second operand as an AmpCall form. For each frame that matches, label 9
		/// marks it as a call by binding Op2 to TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchAmpCallForFunctionId2(exp, cframe, env, globals);
			return slbresult.flatmap(new GenericInternalFunction(this, 9, new object[] { exp, env, globals }));
		}
		

		/// <summary>
		/// Label 9 step. exp is not used; only the frame from the AmpCall match goes forward.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondOperandCallStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.SecondOperandCallMatched(cframe, env, globals);
		}
		


		/// <summary>
		/// Mirror of SecondOperandFallback, but it flatmaps over Globals.TRUE, so label 8 binds Op2
		/// to the value that comes from TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SecondOperandCallMatched(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe);
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).flatmap(new GenericInternalFunction(this, 8, new object[] { cframe, env, globals }));
		}
		

		/// <summary>
		/// Records TRUE as Op2. This tells EvaluateClosure0 that FunctionId2 holds a function name
		/// that may have a handler.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOp2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op2, exp));
			return cframe;
		}
		


		/// <summary>
		/// Tests for the AmpCall functor on the second operand. A different functor gives
		/// theEmptyStream, which removes the call branch and leaves only the fallback frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCallForFunctionId2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return BindFunctionId2(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// A call with no items after the functor fails. Otherwise its first item becomes
		/// FunctionId2, and the remaining items go on to be bound as the segment S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctionId2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId2, exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegmentForFunctionId2(exp, exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Binds S to a SegmentAtom over the remaining list, ending at nil, so all items after the
		/// function name stay together as one value. The iseg parameter is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentForFunctionId2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		

		/// <summary>
		/// First-operand alternatives: a call or dot match that sets Op1 to TRUE, interleaved with
		/// the fallback through label 7 that sets Op1 to FALSE. As with the second operand, the
		/// fallback frame is always produced as well.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperandAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The frame is saved before either branch runs, so the fallback does not see bindings
			// added by the call or dot branches.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cpyframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchFirstOperandCallOrDot(exp, cframe, env, globals);
			return slbresult.interleave(new GenericPromise(this, 7, new object[] { exp, cpyframe, env, globals }));
		}
		

		/// <summary>
		/// Label 7 step, reached when the promise is forced. exp is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandFallbackStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.FirstOperandFallback(cframe, env, globals);
		}
		


		/// <summary>
		/// Adjoins the frame and flatmaps over Globals.FALSE, so label 6 binds Op1 to the value
		/// that comes from FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandFallback(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe);
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.FALSE).flatmap(new GenericInternalFunction(this, 6, new object[] { cframe, env, globals }));
		}
		

		/// <summary>
		/// Records FALSE as Op1. EvaluateClosure0 then skips the first-operand handler for this
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOp1Fallback(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		


		/// <summary>
		/// Splits the TRUE case for the first operand into two branches: an AmpCall form, and,
		/// through label 5, an AmpDot form. Their frames are interleaved.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperandCallOrDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Saved so the dot branch starts from the frame without the call branch's FunctionId1
			// and S bindings.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cpyframe = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchFirstOperandCall(exp, cframe, env, globals);
			return slbresult.interleave(new GenericPromise(this, 5, new object[] { exp, cpyframe, env, globals }));
		}
		

		/// <summary>
		/// Label 5 step. It starts the dot branch from the saved frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandDotStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindFunctionId1ToOperand(exp, cframe, env, globals);
		}
		


		/// <summary>
		/// For a dot form, FunctionId1 is bound to the whole operand, not to an inner name. Label 4
		/// then requires the operand to actually be an AmpDot form with two parts.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctionId1ToOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId1, exp));
			slbresult = cframe;
			// If the AmpDot check in label 4 fails, this branch yields no frames. The FunctionId1
			// binding above is then dropped with it and does not leak into other branches.
			return slbresult.flatmap(new GenericInternalFunction(this, 4, new object[] { exp, env, globals }));
		}
		

		/// <summary>
		/// Label 3 step. exp is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandDotMatchedStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.FirstOperandDotMatched(cframe, env, globals);
		}
		


		/// <summary>
		/// Label 4 step. It checks the operand that was just bound to FunctionId1 against the
		/// AmpDot functor.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDotStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchAmpDot(exp, cframe, env, globals);
		}
		


		/// <summary>
		/// Adjoins the frame and flatmaps over Globals.TRUE, so label 2 binds Op1 to the value that
		/// comes from TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandDotMatched(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe);
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).flatmap(new GenericInternalFunction(this, 2, new object[] { cframe, env, globals }));
		}
		

		/// <summary>
		/// Records TRUE as Op1 for a first operand that matched as an AmpDot form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOp1ForDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		


		/// <summary>
		/// Tests for the AmpDot functor. A different functor gives theEmptyStream, which ends the
		/// dot branch.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDot)) != null)
			{
				return BindXAndY(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Requires exactly two parts after AmpDot, bound as X and then Y. For example, parts (p q)
		/// give X = p and Y = q, while one or three parts give theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindXAndY(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp.Length() == 2)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.X, exp.car));
					exp = exp.cdr;
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Y, exp.car));
					exp = exp.cdr;
					return cframe;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// Matches the first operand as an AmpCall form. For each frame that matches, label 1 binds
		/// Op1 to TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperandCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			slbresult = this.MatchAmpCallForFunctionId1(exp, cframe, env, globals);
			return slbresult.flatmap(new GenericInternalFunction(this, 1, new object[] { exp, env, globals }));
		}
		

		/// <summary>
		/// Label 1 step. exp is not used.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandCallStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.FirstOperandCallMatched(cframe, env, globals);
		}
		


		/// <summary>
		/// Adjoins the frame and flatmaps over Globals.TRUE, so label 0 binds Op1 to the value that
		/// comes from TRUE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FirstOperandCallMatched(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe);
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).flatmap(new GenericInternalFunction(this, 0, new object[] { cframe, env, globals }));
		}
		

		/// <summary>
		/// Records TRUE as Op1 for a first operand that matched as an AmpCall form.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOp1ForCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Op1, exp));
			return cframe;
		}
		


		/// <summary>
		/// Tests for the AmpCall functor on the first operand. A different functor ends the call
		/// branch and leaves the dot and fallback branches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAmpCallForFunctionId1(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{
				return BindFunctionId1(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		

		/// <summary>
		/// A call with no items after the functor fails. Otherwise its first item becomes
		/// FunctionId1, and the remaining items go on to be bound as the segment S.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctionId1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				{
					cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunctionId1, exp.car));
					exp = exp.cdr;
				}
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			return this.BindSegmentForFunctionId1(exp, exp, cframe, env, globals);
		}
		

		/// <summary>
		/// Binds S to a SegmentAtom over the items after FunctionId1. For a call form with items f,
		/// a and b, FunctionId1 is f and S covers (a b). The iseg parameter is not read here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentForFunctionId1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, new SegmentAtom(exp, Compound.nil)));
		}
		

		/// <summary>
		/// Runs the body of rule 0 against an environment built from one matched frame. The handler
		/// key for an operand is found by applying the function obtained from MUtils.the_sexecuting
		/// for GetCompleteName on StarSymbolTable to that operand's FunctionId. GetHash then looks
		/// the key up in CiMappingsForAmpLtGt. The first operand is checked before the second, and
		/// the first hit decides the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateClosure0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// firstOperandMapped is TRUE only when Op1 is not FALSE and NullQ reports that the
			// GetHash result is not null. In every other case it is FALSE.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable firstOperandMapped = (env.lookupVariable(SymbolCatalog.Op1).getHead() != Globals.FALSE)
				? (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)
				: Globals.FALSE;
			if (firstOperandMapped.getHead() != Globals.FALSE)
			{
				// Runs the lookup a second time and applies the handler it finds to the whole
				// original goal (TheExpression).
				return env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId1).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.TheExpression).crossCons(Compound.nil), null, globals);
			}
			// Same test for the second operand, using Op2 and FunctionId2. It is reached only when
			// the first operand has no handler.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondOperandMapped = (env.lookupVariable(SymbolCatalog.Op2).getHead() != Globals.FALSE)
				? (env.lookupVariable(SymbolCatalog.NullQ).apply(env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE)
				: Globals.FALSE;
			if (secondOperandMapped.getHead() != Globals.FALSE)
			{
				// The second-operand handler receives a new AmpLtGt expression with the operands
				// swapped: Exp2 first, then Exp1. For a goal with operands A and B, the handler is
				// applied to an AmpLtGt expression with operands B and A.
				return env.lookupVariable(SymbolCatalog.GetHash).apply(MUtils.the_sexecuting(SymbolCatalog.GetCompleteName, env.lookupVariable(SymbolCatalog.StarSymbolTable)).apply(env.lookupVariable(SymbolCatalog.FunctionId2).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CiMappingsForAmpLtGt).crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.AmpLtGt).apply(env.lookupVariable(SymbolCatalog.Exp2).crossCons(env.lookupVariable(SymbolCatalog.Exp1).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals);
			}
			// Globals.TRUE always passes this test, so when neither operand has a handler the
			// result is Compound.nil.
			return ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Globals.TRUE).getHead() != Globals.FALSE ? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Compound.nil : Globals.FALSE;
		}
		

		/// <summary>
		/// Each label continues one step of the matcher. Labels 0, 2, 6, 8 and 10 receive the TRUE
		/// or FALSE value through arg, with the frame in state[0]. Labels 1, 3, 4, 9, 12, 13 and 14
		/// receive the current frame through arg. Labels 5, 7 and 11 are promises: they ignore arg
		/// and carry exp, frame, environment and globals in four state slots.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable flresult = null as Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
			switch(label)
			{
				case 15 :
				{
					// addjoinresult is a static field on InternalFunction. The adjoined
					// environment is stored in that shared slot and read back at once to evaluate
					// rule 0 for this frame.
					Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					flresult = this.EvaluateClosure0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
				}
				break;
				case 14 :
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = this.MatchOperandsStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					// The new label 13 function carries this closure's env field in its second
					// state slot, not the environment received in state[1].
					flresult = slbresult.flatmap(new GenericInternalFunction(this, 13, new object[] { state[0], env, state[2] }));
				}
				break;
				case 13 :
					flresult = this.BindTheExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 12 :
					flresult = this.MatchRemainingOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 11 :
					// The saved frame comes from state[1], not from arg, because a promise is
					// forced without any matched frame.
					flresult = this.SecondOperandFallbackStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 10 :
					// arg here is the value that comes from Globals.FALSE, and it becomes the
					// binding of Op2.
					flresult = this.BindOp2Fallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 9 :
					flresult = this.SecondOperandCallStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 8 :
					flresult = this.BindOp2(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 7 :
					flresult = this.FirstOperandFallbackStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 6 :
					flresult = this.BindOp1Fallback(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 5 :
					flresult = this.FirstOperandDotStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
				break;
				case 4 :
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable slbresult = this.MatchAmpDotStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
					// As with label 14, the label 3 continuation carries this closure's env field
					// in its second state slot, not state[1].
					flresult = slbresult.flatmap(new GenericInternalFunction(this, 3, new object[] { state[0], env, state[2] }));
				}
				break;
				case 3 :
					flresult = this.FirstOperandDotMatchedStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 2 :
					flresult = this.BindOp1ForDot(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 1 :
					flresult = this.FirstOperandCallStep((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
				case 0 :
					flresult = this.BindOp1ForCall(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
				break;
			}
			return flresult;
		}
	}
}
