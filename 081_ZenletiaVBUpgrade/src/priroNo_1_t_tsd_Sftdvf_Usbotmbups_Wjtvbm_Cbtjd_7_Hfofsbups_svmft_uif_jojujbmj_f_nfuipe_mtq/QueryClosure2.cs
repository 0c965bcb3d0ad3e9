/*
 * Implements three closures in one class, and closureid picks which one apply runs. Id 0 binds
 * ControlName and Events, passes both to GetEventsForThisControl and hands that result to
 * OrderEvents. Id 1 binds Events and calls SegmentSort with Events and a fresh id-2 closure over
 * the current environment. Id 2 binds two handlers, applies Epair to them and matches the head of
 * the result against a nested pattern, where each method in the chain checks one functor or one
 * list length and returns the empty stream on mismatch. Flatmap steps re-enter through call under
 * labels 0 to 2, and frames flow down the chain as cframe, gaining EventName1 and then EventName2
 * before StringCiLess compares the two.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
{
	[Serializable()]
	public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for a one-element argument list: for (x) it returns a fresh frame binding
		/// Events to x, while () or (x y) give the empty stream, which apply treats as a failed
		/// binding. The frame is returned as a Flowable, so apply compares it with theEmptyStream
		/// before casting it back to Frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The negated test reads as "list is not nil and its cdr is nil", that is, exactly one
			// element; the same test recurs throughout the match chain below.
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Events, exp.car));
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: BindSingleArgument
		
		/// <summary>
		/// Body of closure id 1, run after Events is bound. It builds the two-element list (Events,
		/// new id-2 closure) with crossCons and applies SegmentSort to it. The new closure captures
		/// env, so whenever SegmentSort applies it, the Events binding and everything around it
		/// stay visible. The null passed as exp is, for this class's apply, consulted only when
		/// binding fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCombinedGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.SegmentSort).apply(env.lookupVariable(SymbolCatalog.Events).crossCons(new QueryClosure2(2, env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		} //End of method: ApplyCombinedGoal
		
		/// <summary>
		/// For exactly two arguments (a b) it binds EvHandler1 to a and EvHandler2 to b; any other
		/// length gives the empty stream. Length() is checked first so the two car reads never step
		/// past the end of the list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EvHandler1, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EvHandler2, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: BindTwoArguments
		
		/// <summary>
		/// Body of closure id 2; it only delegates, so the id-2 result is exactly what
		/// EvaluateCondition returns.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return EvaluateCondition(env, globals);
		} //End of method: EvaluateBody
		
		/// <summary>
		/// Builds a value with Epair, destructures it by pattern, and compares the two extracted
		/// names, returning the StringCiLess result or Globals.FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCondition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Applies Epair to (EvHandler1 EvHandler2) and keeps only the head of the returned
			// stream; later elements are never examined.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp_8940 = env.lookupVariable(SymbolCatalog.Epair).apply(env.lookupVariable(SymbolCatalog.EvHandler1).crossCons(env.lookupVariable(SymbolCatalog.EvHandler2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			// Matching starts from an empty frame, so the only bindings the match can produce are
			// EventName1 and EventName2.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// Worked case: if the head is (Epair (PlusAssign (Dot o (Id n1)) v) (PlusAssign (Dot o
			// (Id n2)) w)), the chain yields a frame with EventName1 = n1 and EventName2 = n2; any
			// other shape ends in the empty stream.
			if ((frames = CheckLeadFunctorForCondition(exp_8940, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Only the first matching frame is adjoined; the two names are then looked up
				// through the extended env.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead());
				return env.lookupVariable(SymbolCatalog.StringCiLess).apply(env.lookupVariable(SymbolCatalog.EventName1).crossCons(env.lookupVariable(SymbolCatalog.EventName2).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
			}
			else
			{
				frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				// A failed match gives Globals.FALSE rather than the empty stream, so a
				// mismatching pair produces a definite false result instead of no result.
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		} //End of method: EvaluateCondition
		
		/// <summary>
		/// Top of the match chain. A non-null result from wfeFunctorCheckExpression is treated as a
		/// compound headed by Epair, and its cdr (the operand list) goes to EvaluateSequence. A
		/// null means the functor did not match and becomes the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadFunctorForCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Epair)) != null)
			{
				return EvaluateSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckLeadFunctorForCondition
		
		/// <summary>
		/// Matches the first Epair operand through CheckLeadOperandFunctor, then flatmap runs the
		/// label-2 step on each frame that match yields. The frame from the first operand arrives
		/// in call as arg and becomes cframe for the second operand, so EventName1 is already bound
		/// when EventName2 is added. An empty operand list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The state array order matters: call casts state[0] to Compound, state[1] to
				// Environment and state[2] to Globals.
				return (CheckLeadOperandFunctor(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateSequence
		
		/// <summary>
		/// Reached through call label 2 with the Epair operands left after the first. It requires
		/// exactly one, the second operand, and matches it with CheckTailFunctor, so (Epair a) and
		/// (Epair a b c) both fail here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return CheckTailFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: ExpandFirstOperand
		
		/// <summary>
		/// Requires the second Epair operand to have PlusAssign as its functor and passes that
		/// operand's own operand list on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTailFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusAssign)) != null)
			{
				return EvaluateRestOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckTailFunctor
		
		/// <summary>
		/// Matches the first PlusAssign operand with CheckFirstOperandFunctor, then uses flatmap
		/// with label 1 so that PassThroughFrameSingle checks the remaining PlusAssign operands for
		/// each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRestOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (CheckFirstOperandFunctor(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateRestOperands
		
		/// <summary>
		/// Label-1 step: checks that exactly one PlusAssign operand follows the Dot one and returns
		/// cframe unchanged. That operand is never inspected or bound: (PlusAssign d v) succeeds
		/// for any v, while (PlusAssign d) or (PlusAssign d v w) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrameSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: PassThroughFrameSingle
		
		/// <summary>
		/// Requires the first operand of the second PlusAssign to be headed by Dot and passes the
		/// Dot operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot)) != null)
			{
				return EvaluateSecondOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckFirstOperandFunctor
		
		/// <summary>
		/// Skips the first Dot operand without looking at it, then requires exactly one more and
		/// matches it against Id. So (Dot o (Id n)) passes, while (Dot), (Dot o) or (Dot o x y)
		/// fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// The nil check guards the cdr step; an empty Dot operand list fails here instead of
			// reading past it.
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return CheckSecondOperandFunctor(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateSecondOperand
		
		/// <summary>
		/// Requires the last Dot operand to be headed by Id and passes its operand list to
		/// AddFirstFrameBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id)) != null)
			{
				return AddFirstFrameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckSecondOperandFunctor
		
		/// <summary>
		/// Binds EventName2 to the single Id operand in the frame handed down through call. That
		/// frame already holds EventName1 from the first Epair operand, so both names end up in one
		/// frame. (Id) or (Id a b) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EventName2, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: AddFirstFrameBinding
		
		/// <summary>
		/// Requires the first Epair operand to have PlusAssign as its functor; this is the same
		/// check CheckTailFunctor applies to the second operand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.PlusAssign)) != null)
			{
				return EvaluateLeadOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckLeadOperandFunctor
		
		/// <summary>
		/// Matches the first PlusAssign operand with CheckLeadArgumentFunctor, then flatmap with
		/// label 0 lets PassThroughFrame check the remaining PlusAssign operands for each resulting
		/// frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateLeadOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return (CheckLeadArgumentFunctor(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateLeadOperands
		
		/// <summary>
		/// Same check and result as PassThroughFrameSingle, reached through label 0 for the first
		/// Epair operand: exactly one further operand, not bound.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable PassThroughFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: PassThroughFrame
		
		/// <summary>
		/// Requires the first operand of the first PlusAssign to be headed by Dot and passes the
		/// Dot operands on.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLeadArgumentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Dot)) != null)
			{
				return EvaluateTailArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: CheckLeadArgumentFunctor
		
		/// <summary>
		/// Same shape as EvaluateSecondOperand: the first Dot operand is skipped, exactly one more
		/// must follow, and that one goes to EvaluateTailOperand.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				exp = exp.cdr;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return EvaluateTailOperand(exp.car, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateTailArguments
		
		/// <summary>
		/// Requires the last Dot operand to be headed by Id and passes its operand list to
		/// AddSecondFrameBinding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateTailOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.Id)) != null)
			{
				return AddSecondFrameBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: EvaluateTailOperand
		
		/// <summary>
		/// Binds EventName1 to the single Id operand. Here cframe is still the empty frame created
		/// in EvaluateCondition, so this is the first binding the match makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondFrameBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.EventName1, exp.car));
				return cframe;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: AddSecondFrameBinding
		
		/// <summary>
		/// For exactly two arguments (c e) it binds ControlName to c and Events to e; any other
		/// length gives the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ControlName, exp.car));
				exp = exp.cdr;
				frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Events, exp.car));
				exp = exp.cdr;
				return frame;
			}
			return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} //End of method: BindPairArguments
		
		/// <summary>
		/// Body of closure id 0: applies GetEventsForThisControl to (ControlName Events), wraps
		/// that whole result as a one-element list and applies OrderEvents to it. The inner apply
		/// runs first, so OrderEvents sees only what GetEventsForThisControl returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyBoundGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.OrderEvents).apply(env.lookupVariable(SymbolCatalog.GetEventsForThisControl).apply(env.lookupVariable(SymbolCatalog.ControlName).crossCons(env.lookupVariable(SymbolCatalog.Events).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
		} //End of method: ApplyBoundGoal
		
		/// <summary>
		/// Selects which body apply runs; only 0, 1 and 2 have cases. It is set by the constructor
		/// and carried over by getcopy.
		/// </summary>
		public int closureid=0;
		
		/// <summary>
		/// env goes to the base class, which apply later reads back as env; globals is not stored.
		/// </summary>
		public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		} //End of constructor: QueryClosure2
		
		/// <summary>
		/// Continuation entry for the flatmap steps. label picks the step, state holds the
		/// remaining operands, env and globals in that order, and arg is the frame produced by the
		/// previous match step, passed on as cframe. Label 2 continues into the second Epair
		/// operand; labels 1 and 0 check the tail of a PlusAssign. A label with no case returns
		/// null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				case 2:
					result = ExpandFirstOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 1:
					result = PassThroughFrameSingle((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
				case 0:
					result = PassThroughFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
					break;
			}
			return result;
		} //End of method: call
		
		/// <summary>
		/// Binds args according to closureid and runs the matching body in env extended with the
		/// new frame. exp is read only when that binding fails.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
			switch (closureid)
			{
				case 2:
					if ((frames = BindTwoArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = EvaluateBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					} //End of if-statement - without else.
					break;
				case 1:
					if ((frames = BindSingleArgument(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplyCombinedGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					} //End of if-statement - without else.
					break;
				case 0:
					if ((frames = BindPairArguments(args, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = ApplyBoundGoal(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) frames.getHead()), globals);
					} //End of if-statement - without else.
					break;
			}
			// Binding failure: CallXOperator yields the empty stream, any other symbol atom is
			// returned as the result, and anything else throws OutOfTheLanguageException. For
			// example, the id-0 closure called with three arguments and a symbol as exp returns
			// that symbol.
			if (frames == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if (exp == SymbolCatalog.CallXOperator)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
			}
			return result;
		} //End of method: apply
		
		/// <summary>
		/// Makes a closure with the same id over a different environment; globals is passed as
		/// null, which the constructor ignores.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new QueryClosure2(closureid, env, null);
		} //End of method: getcopy
	} //End of class: QueryClosure2
} //End of namespace: Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_uif_jojujbmj_f_nfuipe_mtq
