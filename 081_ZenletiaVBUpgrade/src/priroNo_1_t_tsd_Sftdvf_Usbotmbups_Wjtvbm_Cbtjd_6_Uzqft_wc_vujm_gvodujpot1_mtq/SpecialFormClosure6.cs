/*
 * Implements four callable closures, chosen by closureid, that each match their argument list
 * against a fixed list shape and then rewrite the matched expression by applying functions looked
 * up in the environment. apply runs a matcher chain that returns either a Frame of bindings or
 * KStream.theEmptyStream. On a match it adjoins the frame onto the closure's environment and runs
 * the body method for that id. Deferred steps (flatmap and interleave continuations) are stored as
 * a label plus an Object[] of arguments and resumed through call, so each array's layout must
 * match what call unpacks for that label. Only EvaluateAssignment writes variables, setting
 * MigratingEvent and defining Result.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using KnownNameAtoms = Zenletia.VBUpgrade.TypeUtilFunctions.KnownNameAtoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot1_mtq
{
	/// <summary>
	/// Closure whose behaviour is fixed by closureid: 0 handles forms with two or more arguments, 1
	/// rewrites a single AmpersandCall form, 2 unwraps a single AmpersandParen form, and 3 takes
	/// one argument and yields FALSE.
	/// </summary>
	[Serializable()]
	public class SpecialFormClosure6 : ClosureAtom
	{
		/// <summary>
		/// Shape check for closure 3. It succeeds with an empty frame only when args holds exactly
		/// one element; nil or a list of two or more gives the empty stream. E.g. (a) gives
		/// PairFrame.nil, while (a b) fails.
		/// </summary>
		public Flowable ValidateSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
if (!( (Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil) ))
{
return cframe;

}
else{
return (KStream.theEmptyStream);
}
}
		/// <summary>
		/// Body for closure 3; it ignores the adjoined environment and always returns
		/// Globals.FALSE.
		/// </summary>
		public Flowable ReturnFalse(Environment env, Globals globals)
		{
			return (Globals.FALSE);
}
		/// <summary>
		/// Shape check for closure 1: exactly one argument, which EvaluateTail then matches as an
		/// AmpersandCall form, starting from an empty frame.
		/// </summary>
		public Flowable EvaluateSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = (Frame)(PairFrame.nil);
if (!( (Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil) ))
{
return EvaluateTail(exp.car, cframe, env, globals);

}
else{
return (KStream.theEmptyStream);
}
}
		/// <summary>
		/// A null from wfeFunctorCheckExpression means exp is not headed by AmpersandCall; on
		/// success its operand list (cdr) continues to BindAndChain.
		/// </summary>
		public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandCall))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindAndChain(((Compound)exp).cdr, cframe, env, globals);

}
		/// <summary>
		/// Needs at least two operands. FunctionRef is bound to the first, and the second is
		/// matched as an AmpersandParamList form; whatever follows the second is bound later to
		/// StatementQuery through label 5.
		/// </summary>
		public Flowable BindAndChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.FunctionRef, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			if ((Object)(exp) != (Object)(Compound.nil))
			{
				// Matching the second operand can yield a stream of frames. flatmap runs label 5
				// (EvaluateAllOperands) on each frame, carrying the operands after the second, env
				// and globals in the order that call's case 5 unpacks as [0], [1], [2].
				Flowable exp0 = EvaluateRestOperands((Sexp)(exp.car), cframe, env, globals);
				SpecialFormClosure6 fargs = this;
				int label = 5;
				 Object[] stackm143545 = new Object[]{(Compound) exp.cdr, env, globals};
return ((Flowable) exp0 . flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)fargs, label, stackm143545)
)));

			}
			else{
				return (KStream.theEmptyStream);
			}
}
		/// <summary>
		/// Binds StatementQuery to all remaining operands as one segment; it never fails, so an
		/// empty tail binds an empty segment.
		/// </summary>
		public Flowable EvaluateAllOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
return BindOperandSegment(exp, exp, cframe, env, globals);

}
		public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The segment starts at exp and runs to the end of the list.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.StatementQuery, (Flowable)((new SegmentAtom(exp, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Matches the second operand of the AmpersandCall form against an AmpersandParamList form;
		/// its operands go on to be bound as Exps.
		/// </summary>
		public Flowable EvaluateRestOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandParamList))) == null)
			{
				return (KStream.theEmptyStream);
			}
return EvaluateRestSegment(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable EvaluateRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
return BindRestSegment(exp, exp, cframe, env, globals);

}
		/// <summary>
		/// Binds Exps to the segment from exp to the end of the list; it succeeds even for nil.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Exps, (Flowable)((new SegmentAtom(exp, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Body of closure 1, run on an environment that already holds FunctionRef, Exps and
		/// StatementQuery.
		/// </summary>
		public Flowable RunLetBody(Environment env, Globals globals)
		{
			return (ExecuteBinding(env, globals));
}
		/// <summary>
		/// Rewrites the matched call. GetType on the symbol table is asked about FunctionRef. If
		/// the answer is an AmpersandArray form with at least one operand, the result is
		/// AmpersandValinarray applied to FunctionRef followed by Exps, with each element mapped
		/// through a new closure 2 that unwraps one-argument AmpersandParen forms. Otherwise an
		/// AmpersandCall is rebuilt from FunctionRef, an AmpersandParamList of FunctionArgs applied
		/// to FunctionRef and Exps, and the StatementQuery operands.
		/// </summary>
		public Flowable ExecuteBinding(Environment env, Globals globals)
		{
			// Only the first result of the GetType call is used, through getHead.
			Sexp solution20 = MUtils.the_sexecuting(SymbolAtoms.GetType, (Sexp)(env.lookupVariable(SymbolAtoms.SymbolTable))).apply((Flowable)((env.lookupVariable(SymbolAtoms.FunctionRef)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).getHead();
			Flowable cstreamm143598 = null;
			Frame cframe = PairFrame.nil;
			if ((cstreamm143598 = MatchDefinitionForm(solution20, cframe, env, globals)) != KStream.theEmptyStream)
			{
				// Adjoining the frame makes Type and Rest visible; the expression built next reads
				// only names bound by the outer match.
				env = env.adjoin((Frame)(cstreamm143598.getHead()));
return env.lookupVariable(SymbolAtoms.AmpersandValinarray).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(env.lookupVariable(SymbolAtoms.MapSegment).apply(new SpecialFormClosure6(2, env, globals).crossCons(env.lookupVariable(SymbolAtoms.Exps).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).crossAppend((Flowable)(Compound.nil))), (Flowable)(null), globals);

			}
			else{
				// On no match an empty frame is adjoined, so the fallback below sees the same
				// names as before.
				cstreamm143598 = (Frame)(PairFrame.nil);
			}
			env = env.adjoin((Frame)(cstreamm143598.getHead()));
return env.lookupVariable(SymbolAtoms.AmpersandCall).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(env.lookupVariable(SymbolAtoms.AmpersandParamList).apply(env.lookupVariable(SymbolAtoms.FunctionArgs).apply(env.lookupVariable(SymbolAtoms.FunctionRef).crossCons(env.lookupVariable(SymbolAtoms.Exps).crossAppend((Flowable)(Compound.nil))), (Flowable)(null), globals).crossAppend((Flowable)(Compound.nil)), (Flowable)(null), globals).crossCons(env.lookupVariable(SymbolAtoms.StatementQuery).crossAppend((Flowable)(Compound.nil)))), (Flowable)(null), globals);

}
		/// <summary>
		/// Shape check for closure 2: exactly one argument, bound as Elem; anything else gives the
		/// empty stream.
		/// </summary>
		public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			else{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Elem, (Flowable)(exp.car)))));
return (cframe);
}
}
		public Flowable ResolveBindingTail(Environment env, Globals globals)
		{
			return (ResolveBinding(env, globals));
}
		/// <summary>
		/// Unwraps one level. If Elem is an AmpersandParen form with exactly one operand, that
		/// operand (Exp) is returned; otherwise Elem comes back unchanged. E.g. an AmpersandParen
		/// form holding x gives x, and one holding x and y is returned as is.
		/// </summary>
		public Flowable ResolveBinding(Environment env, Globals globals)
		{
			Sexp solution21 = env.lookupVariable(SymbolAtoms.Elem).getHead();
			Flowable cstreamm143600 = null;
			Frame cframe = PairFrame.nil;
			if ((cstreamm143600 = MatchBindingForm(solution21, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(cstreamm143600.getHead()));
return (env.lookupVariable(SymbolAtoms.Exp));

			}
			else{
				cstreamm143600 = (Frame)(PairFrame.nil);
			}
			env = env.adjoin((Frame)(cstreamm143600.getHead()));
return (env.lookupVariable(SymbolAtoms.Elem));

}
		public Flowable MatchBindingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandParen))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindSymbolName(((Compound)exp).cdr, cframe, env, globals);

}
		/// <summary>
		/// Requires exactly one operand, bound as Exp; nil or two or more operands fail.
		/// </summary>
		public Flowable BindSymbolName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			else{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Exp, (Flowable)(exp.car)))));
return (cframe);
}
}
		/// <summary>
		/// Matches an AmpersandArray form with at least one operand, binding Type to the first and
		/// Rest to the others. ExecuteBinding uses it on the GetType answer.
		/// </summary>
		public Flowable MatchDefinitionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandArray))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindDefinitionName(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable BindDefinitionName(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Type, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			return BindDefinitionSegment(exp, exp, cframe, env, globals);

}
		public Flowable BindDefinitionSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// iseg equals exp here, so Rest covers every operand after Type.
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)((new SegmentAtom(iseg, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Shape check for closure 0, which needs at least two arguments. FunctionName takes the
		/// first, Arg the second and S1 the rest as a segment that may be empty. E.g. (f a b c)
		/// binds f, a and the segment (b c); (f) and (f a) both get past the checks, but (f) fails.
		/// </summary>
		public Flowable ParseDefineOperands(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.FunctionName, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Arg, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			return BindDefineBody(exp, exp, cframe, env, globals);

}
		public Flowable BindDefineBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.S1, (Flowable)((new SegmentAtom(iseg, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Body of closure 0. It applies Segment to Arg, as rewritten by EvaluateConditionBranch,
		/// followed by FunctionArgs applied to FunctionName and the elements of S1.
		/// </summary>
		public Flowable EvaluateIfExpression(Environment env, Globals globals)
		{
			return env.lookupVariable(SymbolAtoms.Segment).apply(EvaluateConditionBranch(env, globals).crossCons(env.lookupVariable(SymbolAtoms.FunctionArgs).apply(env.lookupVariable(SymbolAtoms.FunctionName).crossCons(env.lookupVariable(SymbolAtoms.S1).crossAppend((Flowable)(Compound.nil))), (Flowable)(null), globals).crossAppend((Flowable)(Compound.nil))), (Flowable)(null), globals);

}
		/// <summary>
		/// Chooses how Arg is rewritten. An AmpersandCall form whose only other operand is an empty
		/// AmpersandParamList goes to EvaluateConsequent, and a one-operand AmpersandParen form
		/// goes to EvaluateAssignment. Any other value is returned unchanged.
		/// </summary>
		public Flowable EvaluateConditionBranch(Environment env, Globals globals)
		{
			Sexp condition23 = env.lookupVariable(SymbolAtoms.Arg).getHead();
			Flowable streamm143532 = null;
			Frame cframe = PairFrame.nil;
			if ((streamm143532 = MatchPredicateForm(condition23, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(streamm143532.getHead()));
return (EvaluateConsequent(env, globals));

			}
			else{
				streamm143532 = (Frame)(PairFrame.nil);
			}
			if ((streamm143532 = MatchElseForm(condition23, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(streamm143532.getHead()));
return (EvaluateAssignment(env, globals));

			}
			else{
				streamm143532 = (Frame)(PairFrame.nil);
			}
			env = env.adjoin((Frame)(streamm143532.getHead()));
return (env.lookupVariable(SymbolAtoms.Arg));
}
		/// <summary>
		/// Decides whether the AmpersandParen wrapper around Expr is kept. MigratingEvent is TRUE
		/// while the decision is computed and is reset to FALSE afterwards. The chosen value is
		/// stored by defining Result in this environment and then read back.
		/// </summary>
		public Flowable EvaluateAssignment(Environment env, Globals globals)
		{
			env.setVariable(SymbolAtoms.MigratingEvent, (Flowable)(Globals.TRUE)).forceAllSolutions();
			Environment temp19 = (Environment)(env);
			SymbolAtom temp21 = SymbolAtoms.Result;
			Flowable retm154946;
			// If CheckIfThisIsAnEvent, given FunctionName and the SegmentLength of Segment applied
			// to Arg and the S1 elements, returns anything but FALSE, EvaluateAlternative makes
			// the choice.
			if ((Object)(env.lookupVariable(SymbolAtoms.CheckIfThisIsAnEvent).apply(env.lookupVariable(SymbolAtoms.FunctionName).crossCons(env.lookupVariable(SymbolAtoms.SegmentLength).apply(env.lookupVariable(SymbolAtoms.Segment).apply(env.lookupVariable(SymbolAtoms.Arg).crossCons(env.lookupVariable(SymbolAtoms.S1).crossAppend((Flowable)(Compound.nil))), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).getHead()) != (Object)(Globals.FALSE)){
				retm154946 = EvaluateAlternative(env, globals);
			}
			else{
				// Otherwise EvaluateTruthPredicate yields TRUE or FALSE. Label 2 (ReduceCondition)
				// turns FALSE into the IsAFunc result for FunctionName, so the combined head is
				// FALSE only when both tests give FALSE.
				Flowable r1x = EvaluateTruthPredicate(env, globals);
				SpecialFormClosure6 fargs = this;
				int label = 2;
				 Object[] stackm154947 = new Object[]{(Environment) env, globals};
// A combined FALSE keeps the wrapper: Expr is rewrapped in AmpersandParen, after passing through
// GetDefaultPropsToScalar when Asp() returns FALSE. Any other combined value yields the bare Expr.
retm154946 = ((Object)(r1x.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)fargs, label, stackm154947))).getHead()) == (Object)(Globals.FALSE)) ? (((Object)(env.lookupVariable(SymbolAtoms.Asp).apply((Compound)Compound.nil, (Flowable)null, globals).getHead()) == (Object)(Globals.FALSE)) ? env.lookupVariable(SymbolAtoms.AmpersandParen).apply(env.lookupVariable(SymbolAtoms.GetDefaultPropsToScalar).apply(env.lookupVariable(SymbolAtoms.Expr).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals) : env.lookupVariable(SymbolAtoms.AmpersandParen).apply(env.lookupVariable(SymbolAtoms.Expr).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals)) : env.lookupVariable(SymbolAtoms.Expr);
}
			((Sexp)temp19.defineVariable(temp21, retm154946)).forceAllSolutions();
			env.setVariable(SymbolAtoms.MigratingEvent, (Flowable)(Globals.FALSE)).forceAllSolutions();
return ((Flowable) env . lookupVariable ( (SymbolAtom)(SymbolAtoms.Result) ));

}
		/// <summary>
		/// FunctionName must be an AmpersandId form holding a single string that contains an
		/// UnderscoreChar. The first split found binds ObjectName to the text before the first
		/// underscore, and TestTruthyCondition then picks Expr on TRUE and Arg otherwise. A name
		/// with no such split returns Arg.
		/// </summary>
		public Flowable EvaluateAlternative(Environment env, Globals globals)
		{
			Sexp condition22 = env.lookupVariable(SymbolAtoms.FunctionName).getHead();
			Flowable streamm143528 = null;
			Frame cframe = PairFrame.nil;
			if ((streamm143528 = MatchClauseForm(condition22, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(streamm143528.getHead()));
return ((Object)(TestTruthyCondition(env, globals).getHead()) == (Object)(Globals.FALSE)) ? (env.lookupVariable(SymbolAtoms.Arg)) : (env.lookupVariable(SymbolAtoms.Expr));

			}
			else{
				streamm143528 = (Frame)(PairFrame.nil);
			}
			env = env.adjoin((Frame)(streamm143528.getHead()));
return (env.lookupVariable(SymbolAtoms.Arg));

}
		/// <summary>
		/// Builds AmpersandId of String applied to the ObjectName characters and asks GetType about
		/// it. It reports TRUE only when the answer is an AmpersandType form whose first operand
		/// equals KnownNameAtoms.ControlArrayMarker.
		/// </summary>
		public Flowable TestTruthyCondition(Environment env, Globals globals)
		{
			Sexp solution22 = MUtils.the_sexecuting(SymbolAtoms.GetType, (Sexp)(env.lookupVariable(SymbolAtoms.SymbolTable))).apply(env.lookupVariable(SymbolAtoms.AmpersandId).apply(env.lookupVariable(SymbolAtoms.String).apply(env.lookupVariable(SymbolAtoms.ObjectName).crossAppend((Flowable)(Compound.nil)), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).crossCons((Flowable)(Compound.nil)), (Flowable)(null), globals).getHead();
			Flowable cstreamm143586 = null;
			Frame cframe = PairFrame.nil;
			if ((cstreamm143586 = MatchOperatorForm(solution22, cframe, env, globals)) != KStream.theEmptyStream)
			{
return (Globals.TRUE);

			}
			else{
				cstreamm143586 = (Frame)(PairFrame.nil);
			}
return (Globals.FALSE);

}
		public Flowable MatchOperatorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandType))) == null)
			{
				return (KStream.theEmptyStream);
			}
return SkipLeadingKeyword(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable SkipLeadingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The marker must be the first operand; it is skipped, and the operands after it are
			// bound as RestType.
			if ((Object)(exp) == (Object)(Compound.nil) || !exp.car.equalp((Sexp)(KnownNameAtoms.ControlArrayMarker)))
			{
				return (KStream.theEmptyStream);
			}
			else{
exp = exp.cdr;

			}
			return BindRemainingForms(exp, exp, cframe, env, globals);

}
		public Flowable BindRemainingForms(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.RestType, (Flowable)((new SegmentAtom(iseg, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Matches an AmpersandId form with exactly one operand that is a StringAtom. The string is
		/// turned into a character list so that EvaluateSequence can scan it.
		/// </summary>
		public Flowable MatchClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandId))) == null)
			{
				return (KStream.theEmptyStream);
			}
return ParseClauseBody(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable ParseClauseBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			else{
return CheckStringLiteral(exp.car, cframe, env, globals);

			}
}
		public Flowable CheckStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp is StringAtom))
			{
return ConvertStringLiteral(((StringAtom)exp).toCharList(), cframe, env, globals);

			}
			else{
				return (KStream.theEmptyStream);
			}
}
		public Flowable ConvertStringLiteral(Compound exp, Frame cframe, Environment env, Globals globals)
		{
return EvaluateSequence(exp, exp, cframe, env, globals);

}
		/// <summary>
		/// Produces, lazily, every split of the character list at an UnderscoreChar. seg runs from
		/// iseg to the current position, is bound as ObjectName, and grows through setEnd as the
		/// scan passes other characters. At an underscore the frame also binds MethodName to the
		/// characters after it, and label 3 defers the remaining splits, resuming the scan just
		/// past this position. E.g. "a_b_c" gives ObjectName "a" with MethodName "b_c", then "a_b"
		/// with "c".
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// cframeDUMMY1 keeps the frame without this call's ObjectName binding, so the resumed
			// scan binds a fresh segment.
			Frame cframeDUMMY1 = cframe;
			Flowable d1x = null;
			SegmentAtom seg = (new SegmentAtom(iseg, (Compound)(exp)));
			cframe = cframe.addBinding(new Binding(SymbolAtoms.ObjectName, (Flowable)((seg))));
			while ((Object)(exp) != (Object)(Compound.nil))
			{
				if ((d1x = SkipTrailingKeyword(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable s1xm43567 = (Flowable)(d1x);
					SpecialFormClosure6 fargs = this;
					int label = 3;
					 // The array order exp, iseg, frame, env, globals must match what call's case
					 // 3 unpacks.
					 Object[] stackm43568 = new Object[]{(Compound) exp, (Compound) iseg, (Frame) cframeDUMMY1, (Environment) env, globals};
return ((Flowable) s1xm43567 . interleave ( (Forzable) ( (Forzable) new GenericPromise( (DelayedCallInterface)(fargs), label, stackm43568)
) ));

				}
				else{
exp = exp.cdr;
seg.setEnd(exp);

				}
		}
			// Reached at the end of the list, where SkipTrailingKeyword fails on nil and returns
			// the empty stream.
			return SkipTrailingKeyword(exp, cframe, env, globals);
}
		public Flowable SkipTrailingKeyword(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) == (Object)(Compound.nil) || !exp.car.equalp((Sexp)(KnownNameAtoms.UnderscoreChar)))
			{
				return (KStream.theEmptyStream);
			}
			else{
exp = exp.cdr;

			}
			return BindSequenceRest(exp, exp, cframe, env, globals);

}
		public Flowable BindSequenceRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.MethodName, (Flowable)((new SegmentAtom(iseg, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Asks GetType about FunctionName and returns TRUE when the combined match stream from
		/// EvaluateWithInterleave is not KStream.theEmptyStream, FALSE otherwise.
		/// </summary>
		public Flowable EvaluateTruthPredicate(Environment env, Globals globals)
		{
			Sexp solution21 = MUtils.the_sexecuting(SymbolAtoms.GetType, (Sexp)(env.lookupVariable(SymbolAtoms.SymbolTable))).apply((Flowable)((env.lookupVariable(SymbolAtoms.FunctionName)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).getHead();
			Flowable cstreamm143528 = null;
			Frame cframe = PairFrame.nil;
			if ((cstreamm143528 = EvaluateWithInterleave(solution21, cframe, env, globals)) != KStream.theEmptyStream)
			{
return (Globals.TRUE);

			}
			else{
				cstreamm143528 = (Frame)(PairFrame.nil);
			}
return (Globals.FALSE);
}
		/// <summary>
		/// Combines two alternative matches on the same value. An AmpersandArray form is matched
		/// directly, and an AmpersandParamArray form is matched inside a promise (label 1),
		/// interleaved after the first stream.
		/// </summary>
		public Flowable EvaluateWithInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame cframeDUMMY1 = cframe;
			Flowable d1x = null;
			d1x = MatchLeadingForm(exp, cframe, env, globals);
			Flowable s1xm43558 = (Flowable)(d1x);
			SpecialFormClosure6 fargs = this;
			int label = 1;
			 Object[] stackm43559 = new Object[]{(Sexp) exp, (Frame) cframeDUMMY1, (Environment) env, globals};
return ((Flowable) s1xm43558 . interleave ( (Forzable) ( (Forzable) new GenericPromise( (DelayedCallInterface)(fargs), label, stackm43559)
) ));

}
		public Flowable DispatchMatchedForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFormOperands(exp, cframe, env, globals);
}
		public Flowable MatchFormOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any operand list is accepted after the AmpersandParamArray head, including none, and
			// is bound as Rest.
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandParamArray))) == null)
			{
				return (KStream.theEmptyStream);
			}
return ParseOperands(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable ParseOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
return BindOperandList(exp, exp, cframe, env, globals);

}
		public Flowable BindOperandList(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)((new SegmentAtom(exp, (Compound)(Compound.nil))))));
return (cframe);

}
		public Flowable MatchLeadingForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandArray))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindFirstSymbol(((Compound)exp).cdr, cframe, env, globals);

}
		/// <summary>
		/// Needs at least one operand, bound as Type; the remaining operands are bound as Size.
		/// </summary>
		public Flowable BindFirstSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Type, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			return BindRemainingSegment(exp, exp, cframe, env, globals);

}
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Size, (Flowable)((new SegmentAtom(exp, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Continuation for label 2. A symbolic value throws UnknownErrorException, because the
		/// choice needs a constant. FALSE is replaced by IsAFunc applied to FunctionName, reduced
		/// through label 0; any other value passes through.
		/// </summary>
		public Flowable ReduceCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((bool)(arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");

			}
			if ((Object)(arg) == (Object)(Globals.FALSE))
			{
				Flowable q1x = env.lookupVariable(SymbolAtoms.IsAFunc).apply((Flowable)((env.lookupVariable(SymbolAtoms.FunctionName)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals);
				SpecialFormClosure6 fargs = this;
				int label = 0;
				 Object[] stackm20440 = new Object[]{(Environment) env, globals};
return ((Flowable) q1x . flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)fargs, label, stackm20440)
)));

			}
			else{
				return ((Flowable)(arg));
			}
}
		/// <summary>
		/// Continuation for label 0. It applies the same symbolic check as ReduceCondition and
		/// otherwise returns the value itself, FALSE included.
		/// </summary>
		public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals)
		{
			if ((bool)(arg.symbolicP()))
			{
				throw new UnknownErrorException("Condition not reducible to constant");

			}
			if ((Object)(arg) == (Object)(Globals.FALSE))
			{
				return (Globals.FALSE);
			}
			else{
				return ((Flowable)(arg));
			}
}
		/// <summary>
		/// Matches a one-operand AmpersandParen form and binds Expr, the form that
		/// EvaluateAssignment rewrites.
		/// </summary>
		public Flowable MatchElseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandParen))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindFirstArgument(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable BindFirstArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			else{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Expr, (Flowable)(exp.car)))));
return (cframe);
}
}
		/// <summary>
		/// Handles a call with an empty parameter list. If GetType on Arg gives an AmpersandArray
		/// form with at least one operand, the whole call is replaced by its callee X; otherwise
		/// Arg stays.
		/// </summary>
		public Flowable EvaluateConsequent(Environment env, Globals globals)
		{
			Sexp solution19 = MUtils.the_sexecuting(SymbolAtoms.GetType, (Sexp)(env.lookupVariable(SymbolAtoms.SymbolTable))).apply((Flowable)((env.lookupVariable(SymbolAtoms.Arg)).crossCons((Flowable)(Compound.nil))), (Flowable)(null), globals).getHead();
			Flowable cstreamm143534 = null;
			Frame cframe = PairFrame.nil;
			if ((cstreamm143534 = MatchConsequentForm(solution19, cframe, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)(cstreamm143534.getHead()));
return (env.lookupVariable(SymbolAtoms.X));

			}
			else{
				cstreamm143534 = (Frame)(PairFrame.nil);
			}
			env = env.adjoin((Frame)(cstreamm143534.getHead()));
return (env.lookupVariable(SymbolAtoms.Arg));
}
		public Flowable MatchConsequentForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandArray))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindConsequentSymbol(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable BindConsequentSymbol(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.Type, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			return BindConsequentSegment(exp, exp, cframe, env, globals);

}
		public Flowable BindConsequentSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolAtoms.Rest, (Flowable)((new SegmentAtom(iseg, (Compound)(Compound.nil))))));
return (cframe);

}
		/// <summary>
		/// Matches an AmpersandCall form with exactly two operands: the callee is bound as X, and
		/// the second must be an AmpersandParamList with no operands. E.g. a call of f with an
		/// empty parameter list matches; with one parameter it fails.
		/// </summary>
		public Flowable MatchPredicateForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandCall))) == null)
			{
				return (KStream.theEmptyStream);
			}
return BindPredicateArguments(((Compound)exp).cdr, cframe, env, globals);

}
		public Flowable BindPredicateArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) != (Object)(Compound.nil))
			{
cframe = (Frame)(cframe.addBinding((new Binding(SymbolAtoms.X, (Flowable)(exp.car)))));
exp = exp.cdr;

			}
			else{
				return (KStream.theEmptyStream);
			}
			if ((Object)(exp) == (Object)(Compound.nil) || (Object)(exp.cdr) != (Object)(Compound.nil))
			{
				return (KStream.theEmptyStream);
			}
			else{
return MatchPredicateOperand(exp.car, cframe, env, globals);

			}
}
		public Flowable MatchPredicateOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(SymbolAtoms.AmpersandParamList))) == null)
			{
				return (KStream.theEmptyStream);
			}
return FinishPredicate(((Compound)exp).cdr, cframe, env, globals);

}
		/// <summary>
		/// Succeeds only for an empty operand list and returns the frame unchanged.
		/// </summary>
		public Flowable FinishPredicate(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if ((Object)(exp) == (Object)(Compound.nil))
			{
return (cframe);

			}
			else{
				return (KStream.theEmptyStream);
			}
}
		/// <summary>
		/// Resumes deferred steps. arg is the value produced by the stream being mapped, and state
		/// is the array packed where the label was set. Cases 6 and 4 adjoin the head frame onto
		/// the closure's own env field rather than an environment from state, and read globals from
		/// state[0].
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg)
{
    Flowable  retval = null;
switch ( label )
{
	case 6:
		InternalFunction.addjoinresult = env.adjoin ( (Frame) arg . getHead ( ) );
		retval = RunLetBody ( (Environment) InternalFunction.addjoinresult, (Globals)(state[0]) );
		break;
	case 5:
		retval = EvaluateAllOperands ( (Compound)(state[0]) , (Frame) arg, (Environment)(state[1]) , (Globals)(state[2]) );
		break;
	case 4:
		InternalFunction.addjoinresult = env.adjoin ( (Frame) arg . getHead ( ) );
		retval = EvaluateIfExpression ( (Environment) InternalFunction.addjoinresult, (Globals)(state[0]) );
		break;
	case 3:
		retval = EvaluateSequence ( (Compound)(((Compound)(state[0]) ).cdr) , (Compound)(state[1]) , (Frame)(state[2]) , (Environment)(state[3]) , (Globals)(state[4]) );
		break;
	case 2:
		retval = ReduceCondition ( (Sexp)arg, (Environment)(state[0]) , (Globals)(state[1]) );
		break;
	case 1:
		retval = DispatchMatchedForm ( (Sexp)(state[0]) , (Frame)(state[1]) , (Environment)(state[2]) , (Globals)(state[3]) );
		break;
	case 0:
		retval = ReduceConstantCondition ( (Sexp)arg, (Environment)(state[0]) , (Globals)(state[1]) );
		break;
	}
	return retval;
}

		/// <summary>
		/// Selects which case of apply runs; ids 0 to 3 have cases.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// globals is accepted but not stored.
		/// </summary>
		public SpecialFormClosure6(int cid, Environment env, Globals globals) : base(env)
		{
			this.closureid = cid;
		}
/// <summary>
/// Entry point. exp acts as a mode flag: when it is the SymbolAtoms.Callxoperator atom, closures 0
/// and 1 run their body on every frame of the match stream through flatmap (labels 4 and 6);
/// otherwise only the head frame is used. Closures 2 and 3 always use the head frame.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		{
			Flowable retm144854 = null;
			Flowable solution = null;
			bool movingOn;
			switch ( this.closureid )
			{
			case 2:
				solution = BindSingleVariable(args, env, globals);
				movingOn = !( (Object)(solution) == (Object)(KStream.theEmptyStream ));
				if ( movingOn ) 
				{
				retm144854 = ResolveBindingTail ( (Environment) env . adjoin ( (Frame) solution . getHead ( ) ), (Globals) globals );
				}
				break;
			case 3:
				solution = ValidateSingleOperand(args, env, globals);
				movingOn = !( (Object)(solution) == (Object)(KStream.theEmptyStream ));
				if ( movingOn ) 
				{
				retm144854 = ReturnFalse ( (Environment) env . adjoin ( (Frame) solution . getHead ( ) ), (Globals) globals );
				}
				break;
			case 1:
				solution = EvaluateSingleOperand(args, env, globals);
				movingOn = !((Object)(solution) == (Object)(KStream.theEmptyStream));
				if ( movingOn ) 
				{
				if ((Object)exp == (Object)SymbolAtoms.Callxoperator)
				{
				Flowable r1x = solution;
				SpecialFormClosure6 fargs = this;
				int label = 6;
				 Object[] stackm144855 = new Object[1]{globals};
retm144854 = (Flowable)r1x.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)fargs, label, stackm144855)
)) ;
				}
				else{
				retm144854 = RunLetBody ( (Environment) env . adjoin ( (Frame) solution . getHead ( ) ), (Globals) globals );
				}}
				break;
			case 0:
				solution = ParseDefineOperands(args, env, globals);
				movingOn = !((Object)(solution) == (Object)(KStream.theEmptyStream));
				if ( movingOn ) 
				{
				if ((Object)exp == (Object)SymbolAtoms.Callxoperator)
				{
				Flowable r1x = solution;
				SpecialFormClosure6 fargs = this;
				int label = 4;
				 Object[] stackm144855 = new Object[1]{globals};
retm144854 = (Flowable)r1x.flatmap((InternalFunction)(new GenericInternalFunction((DelayedCallInterface)fargs, label, stackm144855)
)) ;
				}
				else
				{
				retm144854 = EvaluateIfExpression ( (Environment) env . adjoin ( (Frame) solution . getHead ( ) ), (Globals) globals );
				}}
				break;
			}
			// Handles argument lists whose shape did not match. Under Callxoperator the result is
			// the empty stream; otherwise a SymbolAtom in exp is returned as is, and any other exp
			// raises OutOfTheLanguageException.
			var grbytestwopn2 = !((Object)(solution) == (Object)(KStream.theEmptyStream));
			if ( ! grbytestwopn2 )
			{
				var grbytestwopn = !((Object)(exp) == (Object)SymbolAtoms.Callxoperator);
				if ( ! grbytestwopn )
				{
				retm144854 = KStream.theEmptyStream;
				}
				else
				{
					if ( exp is SymbolAtom ) 
					{
					retm144854 = exp;
					}
					else
					throw new OutOfTheLanguageException(exp);
				}
			}
			return retm144854;
		}
		
		/// <summary>
		/// The copy keeps closureid but binds the given environment; the null globals is ignored by
		/// the constructor.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure6(this.closureid, env, (Globals) null);
		}
	}



}
