/*
 * Implements four rewrite rules over parsed s-expression argument lists, chosen by closureid. Each
 * rule runs a backtracking matcher that threads a Frame of pattern-variable bindings through
 * flatmap continuations, then builds a replacement expression from those bindings. A matcher step
 * returns KStream.theEmptyStream on failure or a frame, which is itself a Flowable, on success.
 * Multi-step patterns chain through GenericInternalFunction and GenericPromise objects whose
 * integer label is routed back into call, which unpacks the captured state array. apply picks the
 * rule, decides whether to rewrite only the first match or every match, and handles the no-match
 * case.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching3
{
	using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
	using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
	using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
	using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
	using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
	using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
	using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
	using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
	using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
	using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
	using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
	using GenericPromise = Zenletia.Kablok.Runtime.utils.GenericPromise;
	using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
	using MUtils = Zenletia.Kablok.Runtime.matcher.MUtils;
	using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
	using OutOfTheLanguageException = Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException;

	[Serializable]
	public class RuleClosure3 : ClosureAtom
	{
		/// <summary>
		/// Rule 3 matcher: fails on an empty argument list. Otherwise the first argument must match
		/// the two-operand TypeDotMarker pattern, and label 14 then binds every remaining argument
		/// as the Rest segment; the stream carries one frame per match.
		/// </summary>
		public Flowable EvaluateSequence(Compound exp, Environment env, Globals globals)
		{
			// Each attempt starts from the empty frame, so bindings from an earlier apply call are
			// not carried into this one.
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matched = MatchThenContinue(exp.car, cframe, env, globals);
				// The captured state is {remaining args, env, globals}; call(14) casts it back in
				// that order, so this array and that case must change together.
				return matched.flatmap(new GenericInternalFunction(this, 14, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds the whole remaining list, possibly empty, as Rest; this step never fails, so any
		/// number of trailing arguments is accepted.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentBinding(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// The iseg argument is not read; the segment runs from exp to the end of the list.
		/// </summary>
		public Flowable AddSegmentBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches the functor form first, and for each resulting frame label 13 binds Type to the
		/// entire expression, so the rewrite can use both the parts and the whole.
		/// </summary>
		public Flowable MatchThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
            flowable = MatchFunctorCdr(exp, cframe, env, globals);
			// exp is still the original argument here, because MatchFunctorCdr received it by
			// value and its reassignment stays local.
			return flowable.flatmap(new GenericInternalFunction(this, 13, new object[] { exp, env, globals }));
		}
		public Flowable AddSingleBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            // addBinding yields a new frame, and returning that frame as a Flowable reports
            // exactly one successful match.
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		public Flowable MatchFunctorCdr(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A non-null result is treated as a compound whose cdr holds the operands; null means
			// the form does not match, and the empty stream signals failure.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return BindTwoOperands(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoOperands(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Exactly two operands are required: for (TypeDotMarker a b), LetterX is bound to a
			// and LetterY to b, while one or three operands fail.
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 3 rewrite. It runs the_sexecuting with Reduce on the Type binding, applies that
		/// with no arguments, conses the result onto the Rest elements and applies the
		/// VbObjectMarker value to the list. env must already be extended with a matching frame.
		/// </summary>
		public Flowable ExecuteSegmentOp(Environment env, Globals globals)
		{
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(MUtils.the_sexecuting(ParserSymbols.Reduce, env.lookupVariable(ParserSymbols.Type)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 2 matcher, with the same shape as rule 3: the first argument must be a two-operand
		/// TypeDotMarker form (bound as LetterX, LetterY and Type), and the rest become Rest,
		/// chained through labels 10 and 11.
		/// </summary>
		public Flowable EvaluateRest(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				Flowable matched = MatchCarThenContinue(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable SkipFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestSegment(exp, exp, cframe, env, globals);
		}
		public Flowable AddRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchCarThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = MatchFunctorRest(exp, cframe, env, globals);
			return flowable.flatmap(new GenericInternalFunction(this, 10, new object[] { exp, env, globals }));
		}
		public Flowable BindSingleItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			return cframe;
		}
		public Flowable MatchFunctorRest(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeDotMarker)) != null)
			{
				return BindTwoOperandsRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTwoOperandsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterX, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(ParserSymbols.LetterY, exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 2 rewrite: the same construction as ExecuteSegmentOp, except the list is applied to
		/// the VbObjectActivex value instead of VbObjectMarker.
		/// </summary>
		public Flowable ApplyUnaryOp(Environment env, Globals globals)
		{
            return env.lookupVariable(ParserSymbols.VbObjectActivex).apply(MUtils.the_sexecuting(ParserSymbols.Reduce, env.lookupVariable(ParserSymbols.Type)).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(ParserSymbols.Rest).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 1 matcher. The first argument is bound without any check as TestExpression, the
		/// second must be a DimList form and the third a CaseKeyword form. Example: (t (DimList d1
		/// d2) (CaseKeyword c) k1 k2) binds TestExpression=t, Rest0=(d1 d2), Expr=the DimList form,
		/// Rest=(c), FirstCase=the CaseKeyword form and RestCases=(k1 k2).
		/// </summary>
		public Flowable EvaluateCarWithPrefix(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			// Each missing position ends the match with the empty stream; a missing third argument
			// is caught later, in EvaluateSequenceTail.
			bool endCond = exp == Compound.nil;
			if (!endCond)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.TestExpression, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			endCond = exp == Compound.nil;
			if (!endCond)
			{
				Flowable matched = MatchThirdItem(exp.car, cframe, env, globals);
				// Label 8 continues with the arguments after the second, starting from each frame
				// the DimList match produced.
				return matched.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Works on the frame accumulated so far instead of a fresh one, since this is the third
		/// step of rule 1.
		/// </summary>
		public Flowable EvaluateSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matched = MatchHeadThenContinue(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds all arguments after the CaseKeyword form, possibly none, as RestCases.
		/// </summary>
		public Flowable BindSegmentOnly(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddSegmentOnly(exp, exp, cframe, env, globals);
		}
		public Flowable AddSegmentOnly(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.RestCases, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchHeadThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = MatchSecondFunctor(exp, cframe, env, globals);
			return flowable.flatmap(new GenericInternalFunction(this, 6, new object[] { exp, env, globals }));
		}
		public Flowable AddMarkerBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            cframe = cframe.addBinding(new Binding(ParserSymbols.FirstCase, exp));
			return cframe;
		}
		public Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Any number of operands after CaseKeyword, including none, is accepted and bound as
			// the Rest segment.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.CaseKeyword)) != null)
			{
				return MatchSecondFunctorRest(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSecondFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddRestSegmentMarker(exp, exp, cframe, env, globals);
		}
		public Flowable AddRestSegmentMarker(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Rest, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchThirdItem(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			flowable = MatchFunctorTail(exp, cframe, env, globals);
			return flowable.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
		}
		public Flowable AddThirdBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
            cframe = cframe.addBinding(new Binding(ParserSymbols.Expr, exp));
			return cframe;
		}
		public Flowable MatchFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The DimList form likewise accepts any operand count; its operands become Rest0, and
			// label 5 then binds the whole form as Expr.
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.DimList)) != null)
			{
				return BindTail(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddTailSegment(exp, exp, cframe, env, globals);
		}
		public Flowable AddTailSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.Rest0, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable ExecuteListBuild(Environment env, Globals globals)
		{
            // Rebuilds the select-case form as Seq(Expr, Switch(TestExpression, FirstCase,
            // RestCases...)). Expr is placed ahead of the switch as one element, and the switch is wrapped as a
            // single element.
            return env.lookupVariable(ParserSymbols.Seq).apply(env.lookupVariable(ParserSymbols.Expr).crossCons(env.lookupVariable(ParserSymbols.SwitchKeyword).apply(env.lookupVariable(ParserSymbols.TestExpression).crossCons(env.lookupVariable(ParserSymbols.FirstCase).crossCons(env.lookupVariable(ParserSymbols.RestCases).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Rule 0 matcher. The first argument is bound as Type and must be a TypeMarker form, the
		/// second becomes Name, and InterleaveBodies then searches the remaining arguments for a
		/// matching VbProp element.
		/// </summary>
		public Flowable EvaluateAllItems(Compound exp, Environment env, Globals globals)
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil)
			{
				// Type is bound before the form is checked, because AddFrameBinding adds the
				// binding first and only then runs MatchTopFunctor through label 0.
				Flowable matched = AddFrameBinding(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// At least two arguments are needed in total; with nothing after the first, the match
		/// fails here.
		/// </summary>
		public Flowable BindFirstItem(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			// exp is passed as both the current position and the segment start, so the search
			// begins with an empty S0 prefix.
			return InterleaveBodies(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Finds each position where a VbProp element matches, with S0 as the slice from iseg up to
		/// the current position. At the first matching position, its matches are interleaved with a
		/// lazy promise (label 2) that restarts the search one element later. Later positions are
		/// therefore explored only on demand, each with a new S0.
		/// </summary>
		public Flowable InterleaveBodies(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// oldframe keeps the frame as it was before S0 was added, so the resumed search starts
			// from that frame.
			Frame oldframe = cframe;
			Flowable control = null;
			SegmentAtom iscope = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.S0, iscope));
			while (exp != Compound.nil)
			{
				if ((control = EvaluateBody(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					return control.interleave(new GenericPromise(this, 2, new object[] { exp, iseg, oldframe, env, globals }));
				}
				else
				{
					exp = exp.cdr;
					// The SegmentAtom is extended in place; no match holding it has been returned
					// yet. Example: for remaining (a b (VbProp AutoSizeName FALSE v) c), S0 grows
					// to (a b), and the third element then matches with DefaultFlag1=v and S1=(c).
					iscope.setEnd(exp);
				}
			}
			// Reached only when the list is exhausted; EvaluateBody on the empty list returns the
			// empty stream, so no match is reported.
			return EvaluateBody(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches one element as a VbProp form, then through label 1 binds the elements after it
		/// as S1.
		/// </summary>
		public Flowable EvaluateBody(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matched = MatchBodyFunctor(exp.car, cframe, env, globals);
				return matched.flatmap(new GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateBodyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return AddBodySegment(exp, exp, cframe, env, globals);
		}
		public Flowable AddBodySegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe.addBinding(new Binding(ParserSymbols.S1, new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable MatchBodyFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return CheckThreeElementForm(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts exactly (AutoSizeName FALSE x): the first two operands must be equalp to those
		/// fixed values, and only the third is bound, as DefaultFlag1.
		/// </summary>
		public Flowable CheckThreeElementForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 3)
			{
				if (!exp.car.equalp(SexpressionAtomTable.AutoSizeName))
				{
					return KStream.theEmptyStream;
				}
				else
				{
					exp = exp.cdr;
					if (!exp.car.equalp(Globals.FALSE))
					{
						return KStream.theEmptyStream;
					}
					else
					{
						exp = exp.cdr;
						cframe = cframe.addBinding(new Binding(ParserSymbols.DefaultFlag1, exp.car));
						exp = exp.cdr;
						return cframe;
					}
				}
			}
			return KStream.theEmptyStream;
		}
		public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable flowable = null;
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, exp));
			flowable = cframe;
			return flowable.flatmap(new GenericInternalFunction(this, 0, new object[] { exp, env, globals }));
		}
		/// <summary>
		/// Label 0 target: checks the first argument, already bound as Type, against the TypeMarker
		/// guard.
		/// </summary>
		public Flowable MatchTopFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchGuardFunctor(exp, cframe, env, globals);
		}
		public Flowable MatchGuardFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TypeMarker)) != null)
			{
				return CheckEmptyGuard(((Compound)exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable CheckEmptyGuard(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when there is exactly one operand and it equals TextBoxName; an empty
			// operand list or a second operand fails.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(SexpressionAtomTable.TextBoxName)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Rule 0 rewrite: applies VbObjectMarker to Type, Name, then the S0 and S1 elements, which
		/// leaves out the matched VbProp element. For (T N a (VbProp AutoSizeName FALSE v) c) the
		/// list is (T N a c).
		/// </summary>
		public Flowable ExecuteConsBuild(Environment env, Globals globals)
		{
            return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.S0).crossAppend(env.lookupVariable(ParserSymbols.S1).crossAppend(Compound.nil)))), null, globals);
		}
		/// <summary>
		/// Selects which rule apply runs; only the values 0 to 3 have a case there, and getcopy
		/// carries it over.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals parameter is not stored.
		/// </summary>
		public RuleClosure3(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}


		/// <summary>
		/// Runs the rule chosen by closureid on args. On a match with exp other than Callxoperator,
		/// only the first frame (getHead) is used to extend the closure environment for the
		/// rewrite. With Callxoperator, every frame is rewritten lazily through that rule's label
		/// (15, 12, 9 or 4). With no match, Callxoperator gets the empty stream, a SymbolAtom exp
		/// is returned unchanged and any other exp raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable tmp = null;
			switch (closureid)
			{
				case 3:
					tmp = EvaluateSequence(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ExecuteSegmentOp(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 15, new object[] { globals }));
						}
					}
					break;
				case 2:
					tmp = EvaluateRest(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ApplyUnaryOp(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
						}
					}
					break;
				case 1:
					tmp = EvaluateCarWithPrefix(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ExecuteListBuild(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
						}
					}
					break;
				case 0:
					tmp = EvaluateAllItems(args, env, globals);
					if (tmp != KStream.theEmptyStream)
					{
						if (exp != ParserSymbols.Callxoperator)
						{
							result = ExecuteConsBuild(env.adjoin((Frame)tmp.getHead()), globals);
						}
						else
						{
							result = tmp.flatmap(new GenericInternalFunction(this, 4, new object[] { globals }));
						}
					}
					break;
			}
			// Skipped when a rule matched, leaving the result set above.
			if (tmp == KStream.theEmptyStream)
			{
				if (exp == ParserSymbols.Callxoperator)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}

		/// <summary>
		/// Copies the rule onto another environment; globals is passed as null because the
		/// constructor does not use it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new RuleClosure3(closureid, env, null);
		}

		/// <summary>
		/// Continuation dispatcher: each label matches one GenericInternalFunction or
		/// GenericPromise created above, and state is the array captured there, in the same order.
		/// arg is the frame from the previous step, except for labels 15, 12, 9 and 4, which take
		/// its head as the frame.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
				case 15:
					// The adjoined environment goes through the static
					// InternalFunction.addjoinresult before the rewrite reads it, so this value is
					// shared by everything that uses that field.
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteSegmentOp(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 14:
					result = BindRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 13:
					result = AddSingleBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 12:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ApplyUnaryOp(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 11:
					result = SkipFirstSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 10:
					result = BindSingleItem((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 9:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteListBuild(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 8:
					result = EvaluateSequenceTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 7:
					result = BindSegmentOnly((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 6:
					result = AddMarkerBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 5:
					result = AddThirdBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 4:
					InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
					result = ExecuteConsBuild(InternalFunction.addjoinresult, (Globals)state[0]);
					break;
				case 3:
					result = BindFirstItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 2:
					// The promise resumes the segment search one element past the position that
					// matched, with the saved segment start and the frame from before S0.
					result = InterleaveBodies(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;
				case 1:
					result = EvaluateBodyRest((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
				case 0:
					result = MatchTopFunctor((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;
			}
			return result;
		}
	}
}
