/*
 * Evaluates the RuleClosure4 rule as a chain of s-expression pattern matchers. Each matcher
 * returns either KStream.theEmptyStream for failure or a Frame of bindings, and each caller tests
 * for the empty stream before adjoining that frame to the Environment. EvaluateRule tries three
 * patterns on the head of Arg in order. A successful VbProp string match flows into
 * ProcessRuleBody, which builds NewProp, VbObjectName, VbObjectType and VbObject; ProcessRuleTail
 * then rewrites VbObject, and InsertVb is set from the result. Steps share state only through
 * variables in env, so each setVariable is forced before a later step reads that variable.
 */
#region Zenletia usings
using Zenletia.VBUpgrade.PatternMatching3;
#endregion Zenletia usings
namespace Zenletia.VBUpgrade.PatternMatching3
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	public partial class RuleClosure4 : ClosureAtom
	{
		/// <summary>
		/// The first matcher that returns a non-empty stream decides the result. MatchThirdClause
		/// runs before MatchSecondClause, so a VbProp form it accepts returns nil and never reaches
		/// ProcessRuleBody. Only the second clause's bindings are adjoined to env.
		/// </summary>
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.Arg).getHead();
			Flowable pval = null;
			Frame tempenv = PairFrame.nil;
			pval = MatchFunctorCall(exp, tempenv, env, globals);
			if (pval != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			pval = MatchThirdClause(exp, tempenv, env, globals);
			if (pval != KStream.theEmptyStream)
			{
				return Compound.nil;
			}
			pval = MatchSecondClause(exp, tempenv, env, globals);
			if (pval != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)pval.getHead());
				return ProcessRuleBody(env, globals);
			}
			// No pattern matched, so an empty frame is adjoined. Segment is then called with the
			// elements of SsIndexTabProps followed by Arg: for example, SsIndexTabProps (p q) with
			// Arg r calls Segment with p q r, and the result is stored back.
			pval = PairFrame.nil;
			env = env.adjoin((Frame)pval.getHead());
			return env.setVariable(ParserSymbols.SsIndexTabProps, env.lookupVariable(ParserSymbols.Segment).apply(env.lookupVariable(ParserSymbols.SsIndexTabProps).crossAppend(env.lookupVariable(ParserSymbols.Arg).crossCons(Compound.nil)), null, globals));
		}

		/// <summary>
		/// Runs with PropNameText, Index and PropInfoEntry bound by the second clause. NewProp is
		/// first built as VbProp applied to the string of PropNameText followed by the
		/// PropInfoEntry elements.
		/// </summary>
		public Flowable ProcessRuleBody(Environment env, Globals globals)
		{
			((Sexp)env.defineVariable(ParserSymbols.NewProp, env.lookupVariable(ParserSymbols.VbProp).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(env.lookupVariable(ParserSymbols.PropNameText).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.PropInfoEntry).crossAppend(Compound.nil)), null, globals))).forceAllSolutions();
			// VbObjectName joins the string of CharT, CharA, CharB, CharUnderscore and the Index
			// characters with UnderscoreName and CtrlName. Index is the segment bound in
			// EvaluateSegmentBody.
			env.setVariable(ParserSymbols.VbObjectName, env.lookupVariable(ParserSymbols.StringAppend).apply(env.lookupVariable(ParserSymbols.StringKeyword).apply(SexpressionAtomTable.CharT.crossCons(SexpressionAtomTable.CharA.crossCons(SexpressionAtomTable.CharB.crossCons(SexpressionAtomTable.CharUnderscore.crossCons(env.lookupVariable(ParserSymbols.Index).crossAppend(Compound.nil))))), null, globals).crossCons(SexpressionAtomTable.UnderscoreName.crossCons(env.lookupVariable(ParserSymbols.CtrlName).crossCons(Compound.nil))), null, globals)).forceAllSolutions();
			// The two single-element compounds are created on first use and cached in
			// SexpressionAtomTable, so later calls reuse the same objects.
			env.setVariable(ParserSymbols.VbObjectType, env.lookupVariable(ParserSymbols.TypeDotMarker).apply(env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound13 ?? (SexpressionAtomTable.UnsetCompound13 = new Compound(SexpressionAtomTable.SSDesignerWidgetsTabsName, Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.IdMarker).apply(SexpressionAtomTable.UnsetCompound12 ?? (SexpressionAtomTable.UnsetCompound12 = new Compound(SexpressionAtomTable.CTabName, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// VbObject is fetched from VbObjects by Gethash with VbObjectName as key. It must be
			// set before ProcessRuleTail, which dispatches on this value.
			env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.Gethash).apply(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.VbObjects).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			ProcessRuleTail(env, globals).forceAllSolutions();
			// InsertVb becomes TRUE only when IsNull on the updated VbObject yields Globals.FALSE;
			// any other result gives FALSE.
			return env.setVariable(ParserSymbols.InsertVb, env.lookupVariable(ParserSymbols.IsNull).apply(env.lookupVariable(ParserSymbols.VbObject).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE);
		}

		/// <summary>
		/// Rewrites VbObject depending on its shape: nil produces a new RubyObject, and an existing
		/// RubyObject form gets NewProp appended.
		/// </summary>
		public Flowable ProcessRuleTail(Environment env, Globals globals)
		{
			Sexp exp = env.lookupVariable(ParserSymbols.VbObject).getHead();
			Flowable pval = null;
			Frame tempenv = PairFrame.nil;
			// The nil case builds RubyObject from VbObjectType, VbObjectName and a one-property
			// list holding NewProp.
			pval = RequireEmptyExpression(exp, PairFrame.nil, env, globals);
			if (pval != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)pval.getHead());
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbObjectType).crossCons(env.lookupVariable(ParserSymbols.VbObjectName).crossCons(env.lookupVariable(ParserSymbols.NewProp).crossCons(Compound.nil))), null, globals));
			}
			// A RubyObject form keeps its type and name, and NewProp is appended after its
			// existing properties, e.g. (RubyObject t n a b) becomes RubyObject t n a b NewProp.
			pval = MatchFirstClause(exp, tempenv, env, globals);
			if (pval != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)pval.getHead());
				return env.setVariable(ParserSymbols.VbObject, env.lookupVariable(ParserSymbols.RubyObject).apply(env.lookupVariable(ParserSymbols.VbType).crossCons(env.lookupVariable(ParserSymbols.VbName).crossCons(env.lookupVariable(ParserSymbols.VbProps).crossAppend(env.lookupVariable(ParserSymbols.NewProp).crossCons(Compound.nil)))), null, globals));
			}
			// Any other value leaves VbObject unchanged and yields nil.
			pval = PairFrame.nil;
			return Compound.nil;
		}

		public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.RubyObject)) != null)
			{
				return BindClauseArgs((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// Binds VbType and VbName to the first two arguments and VbProps to the rest, e.g. (t n p1
		/// p2) gives VbProps = p1 p2. Fewer than two arguments fails.
		/// </summary>
		public Flowable BindClauseArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbType, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(ParserSymbols.VbName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindRestSegment2(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// The segment runs from exp to nil, so it covers the whole remainder, including an empty
		/// one.
		/// </summary>
		public Flowable BindRestSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.VbProps, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Succeeds only when the expression is nil, returning the given frame unchanged.
		/// </summary>
		public Flowable RequireEmptyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (!(expr == Compound.nil))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return EvaluateClauses((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument must pass EvaluateStringAtom; each resulting frame is passed with the
		/// remaining arguments to a GenericInternalFunction continuation via flatmap. No arguments
		/// fails.
		/// </summary>
		public Flowable EvaluateClauses(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateStringAtom(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 35, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CollectRemainingSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRemainingSegment(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Binds PropInfoEntry to every remaining argument as one segment.
		/// </summary>
		public Flowable BindRemainingSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));
		}

		/// <summary>
		/// Anything other than a StringAtom fails; a string is matched as its list of characters.
		/// </summary>
		public Flowable EvaluateStringAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is StringAtom)
			{
				return MatchStringPrefix((exp as StringAtom).toCharList(), cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The characters must start with CharT, CharA, CharB, CharS2 and CharOpenParen, in that
		/// order. A mismatch or an early end fails.
		/// </summary>
		public Flowable MatchStringPrefix(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharT)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharA)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharB)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharS2)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharOpenParen)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return EvaluateSegmentBody(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Consumes characters up to the first CharCloseParen; they form Index, and BindTail
		/// handles the rest. For example, after the prefix, 1 2 CharCloseParen x y binds Index to 1
		/// 2 and PropNameText to x y.
		/// </summary>
		public Flowable EvaluateSegmentBody(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable pval = null;
			Frame tempenv = cframe;
			// newIseg is bound before the loop and its end is moved with setEnd, so the bound
			// Index always ends at the first unconsumed character.
			var newIseg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, newIseg));
			while (exp != Compound.nil)
			{
				// EvaluateGoal succeeds for every character except CharCloseParen, so the loop
				// stops at the first closing paren.
				pval = EvaluateGoal(exp.car, tempenv, env, globals);
				if (pval != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (!pval.isSingletonStream())
					{
						// A multi-frame result is handed to a continuation for each frame, with
						// the remaining characters and the segment start.
						return pval.flatmap(new GenericInternalFunction(this, 34, exp, iseg, env, globals));
					}
					else
					{
						tempenv = (Frame)pval.getHead();
					}
				}
				else
				{
					// exp still points at the closing paren here, which BindTail requires.
					return BindTail(exp, cframe, env, globals);
				}
				newIseg.setEnd(exp);
			}
			// The list ran out without a closing paren, so BindTail receives nil and fails.
			return BindTail(exp, cframe, env, globals);
		}

		/// <summary>
		/// Inverts RequireAtomEquals: CharCloseParen fails and any other atom succeeds with the
		/// frame unchanged.
		/// </summary>
		public Flowable EvaluateGoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(RequireAtomEquals(exp, cframe, env, globals) == KStream.theEmptyStream))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		/// <summary>
		/// Requires and skips one CharCloseParen; nil or any other character fails.
		/// </summary>
		public Flowable BindTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !exp.car.equalp(SexpressionAtomTable.CharCloseParen)))
			{
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			return BindTailSegment2(exp, exp, cframe, env, globals);
		}

		public Flowable BindTailSegment2(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// PropNameText covers everything after the closing paren and may be empty.
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp, Compound.nil)));
		}

		public Flowable RequireAtomEquals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(SexpressionAtomTable.CharCloseParen))
			{
				return KStream.theEmptyStream;
			}
			return cframe;
		}

		public Flowable MatchThirdClause(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.VbProp)) != null)
			{
				return EvaluateSequence2((exp as Compound).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}

		/// <summary>
		/// The first argument goes through EvaluateSexp and each resulting frame is passed with the
		/// remaining arguments to a GenericInternalFunction continuation. No arguments fails.
		/// </summary>
		public Flowable EvaluateSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				return EvaluateSexp(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 33, exp.cdr, env, globals));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}

		public Flowable CollectRestSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestFrame(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Same binding as BindRemainingSegment: PropInfoEntry covers all remaining arguments.
		/// </summary>
		public Flowable BindRestFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));
		}
	}

}
