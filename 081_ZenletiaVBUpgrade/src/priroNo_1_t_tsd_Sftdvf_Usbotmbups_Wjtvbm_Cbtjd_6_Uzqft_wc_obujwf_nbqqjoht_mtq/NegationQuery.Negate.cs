/*
 * Matches s-expression forms against a fixed nested pattern, one functor layer per method, and
 * computes a negated comparison. Each matcher checks a form's head with
 * WfeHelper.wfeFunctorCheckExpression and its operand count, then returns either an extended
 * Frame, which is itself the Flowable result, or KStream.theEmptyStream as failure. Multi-step
 * matches chain through flatmap, and list searches return their first hit merged with a
 * GenericPromise for the rest; both carry numbered selectors (30 to 37) back into this object.
 * Values bound by earlier steps, such as VariableNameAtom and StructNameAtom, are read back by
 * later checks through the frame or an environment adjoined with it.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	public partial class NegationQuery : ClosureAtom
	{
		/// <summary>
		/// Applies the procedure bound to StringCiEqualAtom to the list (Type1 Type2) built with
		/// crossCons onto nil. Any head other than Globals.FALSE counts as a match, so the result
		/// is FALSE when the two compare equal and TRUE otherwise. For example, a FALSE head leaves
		/// ifRes_01157433 at TRUE.
		/// </summary>
		public Flowable Negate(Environment env, Globals globals)
		{
			 Flowable ifRes_01157433 = Globals.TRUE;
			if (env.lookupVariable(Symbols.StringCiEqualAtom).apply(env.lookupVariable(Symbols.Type1Atom).crossCons(env.lookupVariable(Symbols.Type2Atom).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
			{
				ifRes_01157433 = Globals.FALSE;
			}
			return ifRes_01157433;
		}
		
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds Type2Atom to the whole expression without checking its shape.
			cframe = cframe.addBinding(new Binding(Symbols.Type2Atom, exp));
			return cframe;
		}
		
		public Flowable MatchOperands(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// wfeFunctorCheckExpression gives null unless exp has the PercentVarAtom head; on
			// success its cdr holds the operands.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVarAtom)) != null)
				return MatchSingleValue(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for exactly one operand that is equalp to the first value of the
			// VariableNameAtom binding made by BindLeftOperand, so that binding must already be in
			// cframe. The frame comes back unchanged.
			if (exp == Compound.nil || exp.cdr != Compound.nil || !cframe.getBinding(Symbols.VariableNameAtom).firstValue().equalp(exp.car))
				return KStream.theEmptyStream;
			else
				return cframe;
		}
		
		public Flowable ExpandHeadMatches(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult;
			matchresult = MatchHeadFunctor2(exp, cframe, env, globals);
			// Each frame from the head match is passed, with the original exp, to selector 37.
			return matchresult.flatmap(new GenericInternalFunction(this, 37, new object[] { exp, env, globals }));
		}
		
		public Flowable BindFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Struct1Atom, exp));
			return cframe;
		}
		
		public Flowable MatchHeadFunctor2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The operands of a PercentStructureAtom form are searched element by element.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentStructureAtom)) != null)
				return MatchSegmentsFrom(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentsFrom(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the operand list left to right for the first element that MatchTailChain
		/// accepts, with AttrsAtom bound to the segment from iseg up to that element. For (a b c),
		/// the segment is empty while a is tried; if a fails, setEnd widens it to (a) and b is
		/// tried, and so on.
		/// </summary>
		public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = cframe;
			Flowable iterResult = null;
			SegmentAtom iterseg;
			// The frame holds this same SegmentAtom object, so later setEnd calls change what
			// AttrsAtom shows without rebinding.
			cframe = cframe.addBinding(new Binding(Symbols.AttrsAtom, (iterseg = new SegmentAtom(iseg, exp))));
			while (exp != Compound.nil)
			{
				if ((iterResult = MatchTailChain(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					// The first nonempty result returns at once. The promise gets the current
					// position, the list start and the frame from before the AttrsAtom binding,
					// and interleave merges its results with these.
					return iterResult.interleave(new GenericPromise(this, 36, new object[] { exp, iseg, origcframe, env, globals }));
				}
				iterseg.setEnd(exp = exp.cdr);
			}
			// Reached only when no element matched; exp is now nil, so MatchTailChain returns the
			// empty stream.
			return MatchTailChain(exp, cframe, env, globals);
		}
		
		public Flowable MatchTailChain(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Binds the current element to StructNameAtom, keeps the frame only if ResolveMatch
			// accepts it, then hands each surviving frame and the remaining elements to selector
			// 35.
			if (exp != Compound.nil)
			{
				return ResolveMatch(BindMatchResult(exp.car, cframe, env, globals), env, globals).flatmap(
					new GenericInternalFunction(this, 35, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSegmentsInterleaved(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return InterleaveSegmentLoop(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same search as MatchSegmentLoop, but the prefix segment is bound to VariablesListAtom
		/// and elements are tested with MatchChainOfQueries.
		/// </summary>
		public Flowable InterleaveSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame origcframe = cframe;
			Flowable iterResult = null;
			SegmentAtom iterseg;
			cframe = cframe.addBinding(new Binding(Symbols.VariablesListAtom, (iterseg = new SegmentAtom(iseg, exp))));
			while (exp != Compound.nil)
			{
				if ((iterResult = MatchChainOfQueries(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return iterResult.interleave(new GenericPromise(this, 34, new object[] { exp, iseg, origcframe, env, globals }));
				}
				iterseg.setEnd(exp = exp.cdr);
			}
			return MatchChainOfQueries(exp, cframe, env, globals);
		}
		
		public Flowable MatchChainOfQueries(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// Each frame from matching the first element goes, with the rest of the list, to
				// selector 33.
				return ExpandChain(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 33, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		
		public Flowable BindSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegmentRest4(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindSegmentRest4(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// Binds RestStruct1Atom to the segment running from exp to the end of the list.
			return cframe = cframe.addBinding(new Binding(Symbols.RestStruct1Atom, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable ExpandChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable matchresult;
			matchresult = MatchPairFunctor(exp, cframe, env, globals);
			// Each frame from the PercentVariableListAtom match goes, with the original exp, to
			// selector 32.
			return matchresult.flatmap(new GenericInternalFunction(this, 32, new object[] { exp, env, globals }));
		}
		
		public Flowable BindRemainder(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Variable1Atom, exp));
			return cframe;
		}
		
		public Flowable MatchPairFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableListAtom)) != null)
				return MatchPairOperands(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchPairOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Requires exactly two operands: the first is bound to ModifierAtom, and the second
			// must itself be a PercentVariableAtom form. With one operand, ModifierAtom is bound,
			// but the check below then fails.
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(Symbols.ModifierAtom, exp.car));
				exp = exp.cdr;
			}
			else
				return KStream.theEmptyStream;
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchNestedFunctor(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchNestedFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVariableAtom)) != null)
				return MatchNestedOperands(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchNestedOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				// The first operand must be a PercentVarAtom form; each resulting frame goes with
				// the remaining operands to selector 31.
				return MatchLeftFunctor(exp.car, cframe, env, globals).flatmap(
					new GenericInternalFunction(this, 31, new object[] { exp.cdr, env, globals }));
			}
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Only a list of exactly one operand is passed on; nil or two or more fail.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return MatchOperandFunctor(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchOperandFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentUserTypeAtom)) != null)
				return MatchSingleOperandSlot(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable MatchSingleOperandSlot(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable initProc;
			// Only a one-operand list binds Type1Atom, the value Negate later compares.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				initProc = exp.car;
			else
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.Type1Atom, initProc));
			return cframe;
		}
		
		public Flowable MatchLeftFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.PercentVarAtom)) != null)
				return BindLeftOperand(((Compound)exp).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		public Flowable BindLeftOperand(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The single operand becomes VariableNameAtom, which MatchSingleValue compares
			// against.
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(Symbols.VariableNameAtom, exp.car));
			return cframe;
		}
		
		public Flowable ResolveMatch(Flowable matchresult, Environment env, Globals globals)
		{
			// Tests a candidate frame and keeps or drops it. An empty input fails at once.
			if (matchresult == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			Flowable stillGoodRes;
			// The cast needs matchresult to be a Frame, which BindMatchResult supplies. An empty
			// test result drops the frame.
			if ((stillGoodRes = ApplyMatchProcedure(env.adjoin((Frame)matchresult), globals)) == KStream.theEmptyStream)
				stillGoodRes = KStream.theEmptyStream;
			else
				if (stillGoodRes.isSingletonStream())
			{
				// A single value other than Globals.FALSE keeps the original frame, not the test's
				// value; FALSE drops it. A stream of several values is passed with the frame to
				// selector 30.
				if (stillGoodRes != Globals.FALSE)
					stillGoodRes = matchresult;
				else
					stillGoodRes = KStream.theEmptyStream;
			}
			else
				stillGoodRes = stillGoodRes.flatmap(new GenericInternalFunction(this, 30, new object[] { matchresult }));
			return stillGoodRes;
		}
		
		public Flowable ApplyMatchProcedure(Environment env, Globals globals)
		{
			// Calls the IsStringAtom procedure on the StructNameAtom value, both looked up in env,
			// which must already include the candidate frame.
			return env.lookupVariable(Symbols.IsStringAtom).apply(env.lookupVariable(Symbols.StructNameAtom).crossCons(Compound.nil), null, globals);
		}
		
		public Flowable BindMatchResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.StructNameAtom, exp));
			return cframe;
		}
	}
}
