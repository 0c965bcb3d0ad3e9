/*
 * Runs a closure's steps as numbered continuations over lazy Flowable streams. A method builds a
 * stream and attaches a GenericInternalFunction or GenericPromise that carries a label and a state
 * array. call later sends that label back to the matching method with the stream's next value. The
 * methods shown check that a condition has reduced to a constant, and evaluate a second expression
 * only when it is FALSE. They also test whether an expression has a one-argument form and, when a
 * newly bound name differs from the current one, update ClassNameDots, ClassName and
 * ResultingClassName in the environment in that order.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_njtd_gvodujpot_mtq
{
	public partial class AmbClosure : ClosureAtom
	{
		/// <summary>
		/// Identifier set by the constructor; call chooses its branch by label and never reads this
		/// field.
		/// </summary>
		public int closureid=0;
		public AmbClosure(int cid, Environment env, Globals globals):base(env)
		{
			//This my closure's identifier
			this.closureid=cid;
		}
		
		/// <summary>
		/// Yields arg itself for any non-symbolic value other than Globals.FALSE, checked by
		/// reference. For FALSE it computes a second value: GetTypeMapsAllSources is applied to
		/// ClassNameDots, and NullQ is applied to a one-element list holding that result. If
		/// NullQ's first result is FALSE the answer is FALSE; otherwise IsMappedActiveX is applied
		/// to ClassNameDots. Either answer is flat-mapped through label 2 (NegateLiteral) with
		/// state {env, globals}, so a symbolic result there raises UnknownErrorException.
		/// </summary>
		public Flowable EvaluateNegatedCheck(Sexp arg,Environment env, Globals globals)
		{
			// A symbolic condition cannot be branched on here, so it raises UnknownErrorException
			// rather than being treated as true or false.
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg==Globals.FALSE)
				return (env.lookupVariable(SymbolAtoms.NullQ).apply(env.lookupVariable(SymbolAtoms.GetTypeMapsAllSources).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons((Flowable)Compound.nil),(Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals).getHead()==Globals.FALSE?(Flowable)Globals.FALSE:env.lookupVariable(SymbolAtoms.IsMappedActiveX).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons((Flowable)Compound.nil),(Flowable)null, globals)).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation for label 2. Returning FALSE for FALSE and arg otherwise always gives back
		/// arg, so the real work is rejecting a symbolic value with UnknownErrorException.
		/// </summary>
		public Flowable NegateLiteral(Sexp arg,Environment env, Globals globals)
		{
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg==Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}

		
		/// <summary>
		/// Same pattern as EvaluateNegatedCheck. A non-FALSE constant is returned as is. For FALSE,
		/// SegmentIncludes is applied to the two-element list (ClassName, NativeModules). Its
		/// results go through label 0 (NegateConstant) with state {env, globals}, which rejects any
		/// symbolic value.
		/// </summary>
		public Flowable ExpandDisjunction(Sexp arg,Environment env, Globals globals)
		{
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg==Globals.FALSE)
				return env.lookupVariable(SymbolAtoms.SegmentIncludes).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons(env.lookupVariable(SymbolAtoms.NativeModules).crossCons((Flowable)Compound.nil)),(Flowable)null, globals).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
			else
				return arg;
		}
		
		/// <summary>
		/// Continuation for label 0 and identical to NegateLiteral: it returns arg unchanged unless
		/// arg is symbolic, in which case it throws.
		/// </summary>
		public Flowable NegateConstant(Sexp arg,Environment env, Globals globals)
		{
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			else if(arg==Globals.FALSE)
				return Globals.FALSE;
			else
				return arg;
		}
		
		/// <summary>
		/// Starts from an empty PairFrame and asks ResolveGoalStream for solutions for the head of
		/// Expr. Any result other than the shared empty stream gives TRUE; otherwise FALSE. For
		/// example, if Expr's head passes the AmpId check and has exactly one argument, the frame
		/// comes back and the answer is TRUE.
		/// </summary>
		public Flowable TestSatisfiable(Environment env, Globals globals)
		{
			Sexp obj571222 = env.lookupVariable(SymbolAtoms.Expr).getHead();
			Flowable maybeSol571223 = null;
			Frame defValue571224=PairFrame.nil;
			// The comparison is by reference against KStream.theEmptyStream, so an empty result
			// must be that shared instance to count as no solution.
			if((maybeSol571223=ResolveGoalStream(obj571222,defValue571224, env, globals))!=KStream.theEmptyStream)
				return Globals.TRUE;
			maybeSol571223=PairFrame.nil;
			return Globals.FALSE;
		}
		
		/// <summary>
		/// When wfeFunctorCheckExpression with AmpId gives a non-null expression, that expression
		/// is cast to Compound. Its cdr, everything after the first element, then goes to
		/// CheckFrameBoundary. A null from the check means no solutions.
		/// </summary>
		public Flowable ResolveGoalStream(Sexp exp,Frame cframe,Environment env, Globals globals)
		{
			// The assignment replaces exp with the checked form, so the cast on the next line
			// works on the value the helper returned.
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AmpId))!=null)
				return CheckFrameBoundary(((Compound)exp).cdr,cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Passes cframe through only when exp holds exactly one element. For example, (x) yields
		/// cframe, while the empty list or (x y) yields the empty stream.
		/// </summary>
		public Flowable CheckFrameBoundary(Compound exp,Frame cframe,Environment env, Globals globals)
		{
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
				return cframe;
			else
				return KStream.theEmptyStream;
		}

		
		/// <summary>
		/// Uses the same one-element test as CheckFrameBoundary, but returns a new frame built from
		/// the empty PairFrame. In that frame NewClassNameDots is bound to the single element, so
		/// (a) gives a frame binding NewClassNameDots to a.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp,Environment env, Globals globals)
		{
			Frame defValue571241=PairFrame.nil;
			if(exp!=Compound.nil && exp.cdr==Compound.nil)
			{
				Frame cframe = defValue571241;
				// addBinding's return value is kept, so the frame returned is the one holding the
				// binding.
				cframe = cframe.addBinding(new Binding(SymbolAtoms.NewClassNameDots, (Flowable)exp.car));
				return cframe;
			}
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Compares NewClassNameDots with ClassNameDots through EqualQ. If they are equal it
		/// returns TRUE and changes nothing. Only when they differ does it go on to
		/// BindAndSolveGoals.
		/// </summary>
		public Flowable EvaluateNotUnifiable(Environment env, Globals globals)
		{
			Flowable notEqual;
			// Any first result of EqualQ other than FALSE counts as equal and sets notEqual to
			// FALSE.
			if(env.lookupVariable(SymbolAtoms.EqualQ).apply(env.lookupVariable(SymbolAtoms.NewClassNameDots).crossCons(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons((Flowable)Compound.nil)),(Flowable)null, globals).getHead()!=Globals.FALSE)
				notEqual=Globals.FALSE;
			else
				notEqual=Globals.TRUE;
			// notEqual holds FALSE exactly when the names match, which makes this the early TRUE
			// exit.
			return notEqual.getHead()==Globals.FALSE?Globals.TRUE:BindAndSolveGoals(env, globals);
		}
		
		/// <summary>
		/// The order matters because each step reads the variable the previous one set. ClassName
		/// is derived from the new ClassNameDots, and ResultingClassName from the new ClassName.
		/// </summary>
		public Flowable BindAndSolveGoals(Environment env, Globals globals)
		{
			// The first two assignments are forced with forceAllSolutions before the next lookup
			// reads them. The last assignment is returned to the caller unforced.
			env.setVariable(SymbolAtoms.ClassNameDots, env.lookupVariable(SymbolAtoms.NewClassNameDots)).forceAllSolutions();
			env.setVariable(SymbolAtoms.ClassName, env.lookupVariable(SymbolAtoms.StubToTargetName).apply(env.lookupVariable(SymbolAtoms.ClassNameDots).crossCons((Flowable)Compound.nil),(Flowable)null, globals)).forceAllSolutions();
			return env.setVariable(SymbolAtoms.ResultingClassName, env.lookupVariable(SymbolAtoms.StubCheckInternalNames).apply(env.lookupVariable(SymbolAtoms.ClassName).crossCons((Flowable)Compound.nil),(Flowable)null, globals));
		}


		/// <summary>
		/// Continuation entry point. label selects the method and state carries the values captured
		/// when the GenericInternalFunction or GenericPromise was made. arg is the next stream
		/// element, used as the condition value or, in the frame cases, as the Frame. The casts
		/// assume each state array has the layout its case expects; a label with no case returns
		/// null.
		/// </summary>
		public override Flowable call(int label,
			object[] state,
			Sexp arg)
		{
			Flowable result = null;
			switch(label)
			{
				case 62:
					// Stores the adjoined environment in the static field
					// InternalFunction.addjoinresult, then passes that same value to
					// ApplyPatternRule; here state holds only Globals.
					InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
					result=ApplyPatternRule(InternalFunction.addjoinresult,(Globals)state[0]);
					break;
				case 61:
					result=BindWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 60:
					result=BindFirstThenRest((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 59:
					result=InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
					break;
				case 58:
					result=BindTailSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 57:
					result=BindLiteral((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 56:
					Flowable rightMarkerReg=MatchRightMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					// The first matcher's stream is interleaved with a promise for label 55 built
					// from the same state. The left-marker match is therefore computed only when
					// the interleave asks for it.
					result=rightMarkerReg.interleave(new GenericPromise(this, 55, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 55:
					result=MatchLeftMarker((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 54:
					result=EvaluateCondition(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 53:
					result=ReduceAndBranch(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 52:
					result=EvaluateAlternative(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 51:
					result=EvaluateOrElse(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 50:
					result=ReduceOrBranch(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 49:
					result=AnalyzeConditional(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 48:
					result=ReduceConstantConditional(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 47:
					result=AnalyzeNegatedConditional(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 46:
					result=ReduceAndFirst(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 45:
					result=CoerceFalseOrArg(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 44:
					result=ReduceAndSecond(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 43:
					result=ReturnFalseOrArg(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 42:
					result=ReduceOrSecond(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 41:
					result=ReduceOrFirst(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 40:
					result=ReduceOrTail(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 39:
					result=ReturnFalseElseArg(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 38:
					result=ReduceAssertFirst(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 37:
					result=ReduceAssertSecond(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 36:
					result=ReduceAssertThird(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 35:
					result=CheckFalseArg(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 34:
					result=FindSolutionsTail((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 33:
					// Acts as a filter: a non-FALSE arg lets the value captured in state[0]
					// through, and FALSE yields no results.
					result=arg!=Globals.FALSE?(Flowable)state[0]:KStream.theEmptyStream;
					break;
				case 32:
					Flowable frameMatcherReg=ApplyFrameMatcher((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					// Same lazy interleave as label 56, with label 31 supplying ApplyArgsMatcher
					// as the deferred second stream.
					result=frameMatcherReg.interleave(new GenericPromise(this, 31, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 31:
					result=ApplyArgsMatcher((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 30:
					result=BindExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 29:
					Flowable resolveStreamReg=ResolveStream((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					// Same lazy interleave again, with label 28 deferring ResolveSequence.
					result=resolveStreamReg.interleave(new GenericPromise(this, 28, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
					break;
				case 28:
					result=ResolveSequence((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
					break;
				case 27:
					result=BindMarkedArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 26:
					result=BindTailArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 25:
					result=ReduceNegatedArg(arg,(Environment)state[0],(Globals)state[1]);
					break;	
				case 24:
					result=ReduceNegatedConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 23:
					result=BindHeadArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 22:
					result=BindHeadExpression((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 21:
					result=BindRemainingArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 20:
					result=BindPatternElement((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 19:
					result=ReduceImplication(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 18:
					result=ReduceImplicationConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 17:
					result=ReduceConsequent(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 16:
					result=ReduceConsequentConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 15:
					result=ReducePremise(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 14:
					result=ReducePremiseConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 13:
					result=BindSegmentArgs((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 12:
					result=BindSegmentElement((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
					break;
				case 11:
					result=ReduceTrueBranch(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 10:
					result=ReduceFalseBranch(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 9:
					result=ReduceSequence(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 8:
					result=ReduceConstantFalse(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 7:
					result=ReduceDisjunct(arg,(Environment)state[0],(Globals)state[1]);
					break;	
				case 6:
					result=ReduceConstantNil(arg,(Environment)state[0],(Globals)state[1]);
					break;	
				case 5:
					result=ReduceFirstArg(arg,(Environment)state[0],(Globals)state[1]);
					break;	
				case 4:
					result=ReduceFirstConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;							
				case 3:
					// Labels 3 to 0 reach the methods defined above. Their state is {Environment,
					// Globals}, matching the arrays built in EvaluateNegatedCheck (label 2) and
					// ExpandDisjunction (label 0).
					result=EvaluateNegatedCheck(arg,(Environment)state[0],(Globals)state[1]);
					break;												
				case 2:
					result=NegateLiteral(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 1:
					result=ExpandDisjunction(arg,(Environment)state[0],(Globals)state[1]);
					break;
				case 0:
					result=NegateConstant(arg,(Environment)state[0],(Globals)state[1]);
					break;
			}
			// result stays null when label matches no case.
			return result;
		}
	}
	
}
