/*
 * Pattern-matching clauses over s-expressions. Each match method returns a Frame of bindings on
 * success and KStream.theEmptyStream on failure, and callers compare against that empty stream by
 * reference. The entry points (the Execute, Evaluate and Apply methods that take only env and
 * globals) read a variable from the Environment and run a chain of matchers on its head, starting
 * from PairFrame.nil. On success they adjoin the resulting frame to the environment and read or
 * set variables. Each matcher descends one level: segment atom, then element count, then functor
 * via WfeHelper, then per-argument bindings. Some values are written by one entry point and
 * matched by another: DimInfo by EvaluateFalseBranch and ApplyAfterBinding, and IsRenames by
 * ExecuteAssignment and ExecuteAlternative.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot2_mtq
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.utils;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.exceptions;
	using VbLiteralAtoms = Zenletia.VBUpgrade.Declarations.VbLiteralAtoms;


	 public partial class ClauseClosure : ClosureAtom
	{
		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateSegmentHead(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			Flowable clauseSolution;

			if (expr is SegmentAtom)
			{

				// Only a segment whose list holds exactly one element of the fixed-length string
				// type succeeds; see BindSingleArgument.
				clauseSolution = this.BindSingleArgument(((SegmentAtom)expr).segmentValue(), cframe, env, globals);

				// if lhs implies false, we should estop
				if ((Object)clauseSolution == (Object)KStream.theEmptyStream)
				{
					return KStream.theEmptyStream;
				}
				// I need to thread all the frames, because everything is transactional.
				cframe = (Frame)clauseSolution;

			}
			else
			{
				// Any expression that is not a SegmentAtom fails here; it is not treated as a
				// plain list.
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Requires exactly one element: a non-nil list whose cdr is nil. For (x) it checks x;
			// for () or (x y) it fails without testing the type.
			if ((Object)exp != (Object)Compound.nil && (Object)exp.cdr == (Object)Compound.nil)
			{


				if (AMHelper.isType(UpgradeSymbols.VbToFixlenStringType, exp.car, env, globals))
				{
					// On success the element itself is bound under FixedStringType, not a
					// converted value.
					cframe = cframe.addBinding(new Binding(UpgradeSymbols.FixedStringType, (Flowable)exp.car));
				}
				else
				{
					return KStream.theEmptyStream;
				}
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable ApplyAfterBinding(Environment env, Globals globals)
		{

			// Only the first element of DimInfo's stream is matched, and it must be a Bag form;
			// EvaluateFalseBranch is one writer of DimInfo.
			Sexp clauseHead = env.lookupVariable(UpgradeSymbols.DimInfo).getHead();
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			if ((Object)(clauseSolution = this.MatchFunctorArguments(clauseHead, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				// Only the first solution frame is used and later solutions are ignored.
				// NewKeyword is the name BindTailArgument binds.
				env = env.adjoin((Frame)clauseSolution.getHead());
				return env.lookupVariable(UpgradeSymbols.NewKeyword);
			}
			else
			{
				// A failed match does not yield a false result here; it escapes as an exception
				// carrying MatchCaseFlag.
				throw new OutOfTheLanguageException((Flowable)VbLiteralAtoms.MatchCaseFlag);//cant match
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// check compound strategy
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				// The functor symbol is dropped and only its argument list is matched.
				return this.EvaluateArgumentList(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((Object)exp != (Object)Compound.nil)
			{
				// The first argument is matched first. Each frame it yields is passed through
				// flatmap to internal function 13 along with the remaining arguments, so later
				// arguments are matched once per earlier solution.
				Flowable clauseSolution = this.EvaluateWithPromise(exp.car, cframe, env, globals);
				return clauseSolution.flatmap(new GenericInternalFunction(this, 13, exp.cdr, env, globals));
			}
			else
			{
				// A Bag form with no arguments fails.
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindTailArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same exactly-one-element test as BindSingleArgument, written as a negated
			// disjunction: () or a list with a tail fails.
			if (!((Object)exp == (Object)Compound.nil || (Object)exp.cdr != (Object)Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewKeyword, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateWithPromise(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame orframe = cframe;
			Flowable clauseSolution = null;
			// Two alternatives on the same expression. The eager one succeeds only when exp equals
			// Globals.TRUE; the other is deferred in a GenericPromise (case 12) holding the frame
			// as passed in. interleave merges both streams, so either branch can supply solutions.
			clauseSolution = this.ReturnIfTrue(exp, cframe, env, globals);
			return clauseSolution.interleave(new GenericPromise(this, 12, exp, orframe, env, globals));
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable ReturnIfFalse(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// Acts as a filter and adds no bindings: the frame passes through unchanged when exp
			// is equalp to FALSE, and otherwise there is no solution.
			if (!exp.equalp(Globals.FALSE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable ReturnIfTrue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// Mirror of ReturnIfFalse, testing against Globals.TRUE.
			if (!exp.equalp(Globals.TRUE))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable ExecuteAlternative(Environment env, Globals globals)
		{

			// The chain below succeeds only for a segment whose single element is a
			// RenamesToMarker form. This is the shape ExecuteAssignment stores under IsRenames.
			Sexp clauseHead = env.lookupVariable(UpgradeSymbols.IsRenames).getHead();
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			if ((Object)(clauseSolution = this.MatchSegmentOperand(clauseHead, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				// The first frame binds RenName to the form's first argument, so that argument is
				// returned.
				env = env.adjoin((Frame)clauseSolution.getHead());
				return env.lookupVariable(UpgradeSymbols.RenName);
			}
			else
			{
				// Fallback with no bindings. The result is the StringAppend value applied to the
				// two-element list of VarName's value and RenamedSuffix.
				clauseSolution = PairFrame.nil;
				env = env.adjoin((Frame)clauseSolution.getHead());
				return env.lookupVariable(UpgradeSymbols.StringAppend).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(((Sexp)VbLiteralAtoms.RenamedSuffix).crossCons(Compound.nil)), null, globals);
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchSegmentOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if (exp is SegmentAtom)
			{
				// Unwraps the segment's list; BindSegmentOperand then requires it to hold exactly
				// one element.
				return this.BindSegmentOperand(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindSegmentOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Same exactly-one-element test; the single element must then be a RenamesToMarker
			// form.
			if (!((Object)exp == (Object)Compound.nil || (Object)exp.cdr != (Object)Compound.nil))
			{
				return this.MatchFunctorBody(exp.car, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.RenamesToMarker)) != null)
			{
				// The arguments must be non-empty; the first becomes RenName.
				return this.BindFirstOperand(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindFirstOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if ((Object)exp != (Object)Compound.nil)
			{
				// The remaining arguments, possibly none, are handed on to BindSegmentRest.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.RenName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return this.BindSegmentRest(exp, exp, cframe, env, globals);
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// All remaining arguments, including none, are wrapped in a new SegmentAtom and bound
			// to VbctrFlag, so this step never fails. Example: (RenamesToMarker a b c) yields
			// RenName = a and VbctrFlag = segment (b c).
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.VbctrFlag, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable ExecuteAssignment(Environment env, Globals globals)
		{

			// The matched value is computed, not looked up. IdMarker is applied to (VarName),
			// ToRes is applied to that result, and the head of ToRes's result is matched.
			Sexp clauseHead = env.lookupVariable(UpgradeSymbols.ToRes).apply(env.lookupVariable(UpgradeSymbols.IdMarker).apply(env.lookupVariable(UpgradeSymbols.VarName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).getHead();
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			// Succeeds only for an IdKeyword form with exactly one argument, which is bound to
			// NewName.
			if ((Object)(clauseSolution = this.MatchCallableOperand(clauseHead, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)clauseSolution.getHead());
				// Stores under IsRenames the result of Segment applied to (RenamesToMarker applied
				// to (NewName)). setVariable's return value becomes the method's result.
				return env.setVariable(UpgradeSymbols.IsRenames, env.lookupVariable(UpgradeSymbols.Segment).apply(env.lookupVariable(UpgradeSymbols.RenamesToMarker).apply(env.lookupVariable(UpgradeSymbols.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals));
			}
			else
			{
				clauseSolution = PairFrame.nil;
				// On no match IsRenames is left as it was and nil is returned.
				return Compound.nil;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchCallableOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.IdKeyword)) != null)
			{
				return this.BindCallableArgument(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindCallableArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			if (!((Object)exp == (Object)Compound.nil || (Object)exp.cdr != (Object)Compound.nil))
			{
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.NewName, (Flowable)exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateMembership(Environment env, Globals globals)
		{

			Sexp clauseHead = env.lookupVariable(UpgradeSymbols.OriginalType).getHead();
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			// A plain type test: OriginalType's head is checked against VbUserType, and the answer
			// is mapped to Globals.TRUE or FALSE with no bindings kept.
			if ((Object)(clauseSolution = this.CheckTypeMatch(clauseHead, PairFrame.nil, env, globals)) != (Object)KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				clauseSolution = PairFrame.nil;
				return Globals.FALSE;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{

			if (!AMHelper.isType(UpgradeSymbols.VbUserType, expr, env, globals))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateFalseBranch(Environment env, Globals globals)
		{

			Sexp clauseHead = env.lookupVariable(UpgradeSymbols.OriginalType).getHead();
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			clauseSolution = PairFrame.nil;
			env = env.adjoin((Frame)clauseSolution.getHead());
			// Has no match step and always writes. DimInfo is set to Bag applied to (FALSE,
			// Segment applied to no arguments). If ApplyAfterBinding later matches this as a Bag
			// form, the first argument FALSE fails ReturnIfTrue, so only the deferred promise
			// branch can succeed.
			return env.setVariable(UpgradeSymbols.DimInfo, env.lookupVariable(UpgradeSymbols.Bag).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(UpgradeSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals));
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateDisjunction(Environment env, Globals globals)
		{
			// The matched value is the head of the result of GetInfo, run on the SymbolTableMap
			// value and applied to (OriginalType's value).
			Sexp else_pred = MUtils.the_sexecuting(UpgradeSymbols.GetInfo, env.lookupVariable(UpgradeSymbols.SymbolTableMap)).apply(env.lookupVariable(UpgradeSymbols.OriginalType).crossCons(Compound.nil), null, globals).getHead();
			Sexp clauseHead = else_pred;
			Flowable clauseSolution = null;
			Frame cframe = PairFrame.nil;
			// Two patterns are tried in order, head then tail. The first that yields any frame
			// gives TRUE, and its bindings are discarded.
			if ((Object)(clauseSolution = this.MatchDisjunctionHead(clauseHead, cframe, env, globals)) != (Object)KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				if ((Object)(clauseSolution = this.MatchDisjunctionTail(clauseHead, cframe, env, globals)) != (Object)KStream.theEmptyStream)
				{
					return Globals.TRUE;
				}
				else
				{
					clauseSolution = PairFrame.nil;
					return Globals.FALSE;
				}
			}

		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchDisjunctionTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// check compound strategy
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.Bag)) != null)
			{
				// The functor must be Bag; its argument list is matched by
				// BindDisjunctionArguments.
				return this.BindDisjunctionArguments(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindDisjunctionArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			Flowable clauseSolution;
			if ((Object)exp != (Object)Compound.nil)
			{
				// Needs at least two arguments. The first is bound to BagName without any check;
				// the second must be a ShiftTypeDefinition form.
				cframe = cframe.addBinding(new Binding(UpgradeSymbols.BagName, (Flowable)exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if ((Object)exp != (Object)Compound.nil)
			{
				clauseSolution = this.MatchSequenceOperand(exp.car, cframe, env, globals);
				// Each frame from that match is continued by internal function 11 on the arguments
				// after the second.
				return clauseSolution.flatmap(new GenericInternalFunction(this, 11, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}


		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateBindingSequence(Compound exp, Frame cframe, Environment env, Globals globals)
		{

			// Binds the whole list as a SegmentAtom to Symbol3, so this never fails, including on
			// an empty list.
			return this.BindSegmentTail2(exp, exp, cframe, env, globals);
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable BindSegmentTail2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(UpgradeSymbols.Symbol3, (Flowable)new SegmentAtom(exp, Compound.nil)));
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable MatchSequenceOperand(Sexp exp, Frame cframe, Environment env, Globals globals)
		{

			// check compound strategy
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.ShiftTypeDefinition)) != null)
			{
				// The functor is dropped and the argument list is matched further.
				return this.EvaluateSequenceTail(((Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		///<semantic type="Flowable"></semantic> 
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list is passed as both the remaining and the initial segment.
			return this.BindSequenceSegment(exp, exp, cframe, env, globals);
		}


	}


}
